/*
 * Video options view with full-screen and VSync toggles. Events report user changes, and the
 * display methods show the current state.
 */
using System;

namespace Vellezo.Cent.Options
{
    public interface IOptionsVideoView
    {
        //// ReSharper disable EventNeverSubscribedTo.Global

        event EventHandler<bool> FullScreenChanged;

        event EventHandler<bool> VSyncChanged;

        //// ReSharper restore EventNeverSubscribedTo.Global

        void FullScreenDisplay(bool enabled);
        void VSyncDisplay(bool enabled);
    }
}
