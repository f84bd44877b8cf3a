/*
 * No-op exclusive listener that the tracker uses as its default when no real listener is current;
 * every method does nothing.
 */
using Vellezo.Cent.Common.Input.Triggers;

namespace Vellezo.Cent.Common.Input
{
    internal class InputListenerExclusiveNull : IInputListenerExclusive
    {
        public void ListenForInput()
        {
        }


        public void StopListening()
        {
        }


        public void RegisterKey(IKeyTrigger keyTrigger, IHotkey hotkey)
        {
        }


        public void UnregisterKey(IKeyTrigger keyTrigger, IHotkey hotkey)
        {
        }
    }
}
