/*
 * A panel that shows a hotkey symbol, can be removed, and reports whether it is still alive.
 */
namespace Vellezo.Cent.Common.Input
{
    public interface IHotkeyHighlightPanel
    {
        void PublishHotkey(string hotkeySymbol);
        void Remove();
        bool IsAlive { get; }
    }
}
