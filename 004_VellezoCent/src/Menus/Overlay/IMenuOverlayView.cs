/*
 * In-game menu overlay described as load, save, quick-save and exit request events, an options
 * opener, and a way to apply which of load and save are allowed.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Options;
using System;

namespace Vellezo.Cent.Menus.Overlay
{
    public interface IMenuOverlayView
    {
        //// ReSharper disable EventNeverSubscribedTo.Global

        event EventHandler LoadRequested;

        event EventHandler SaveRequested;

        event EventHandler SaveQuickRequested;

        event EventHandler ExitRequested;

        //// ReSharper restore EventNeverSubscribedTo.Global

        ISubViewOpenerOptions OpenerOptions { get; }

        void SetPermissions(OverlayPermissionSet permissions);
    }
}
