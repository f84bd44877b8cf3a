/*
 * Registers and unregisters pairs of a key trigger and its hotkey on an input listener.
 */
using Vellezo.Cent.Common.Input.Triggers;

namespace Vellezo.Cent.Common.Input
{
    public interface IInputListenerBase
    {
        void RegisterKey(IKeyTrigger keyTrigger, IHotkey hotkey);
        void UnregisterKey(IKeyTrigger keyTrigger, IHotkey hotkey);
    }
}
