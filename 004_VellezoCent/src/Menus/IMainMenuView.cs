/*
 * Main menu screen described as four request events plus two sub-view openers, one for options and
 * one for credits. The controller subscribes to all of them.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Credits;
using Vellezo.Cent.Options;
using System;

namespace Vellezo.Cent.Menus
{
    public interface IMainMenuView
    {
        //// ReSharper disable EventNeverSubscribedTo.Global

        event EventHandler NewGameRequested;

        event EventHandler LoadGameRequested;

        event EventHandler ArchiveSelectionRequested;

        event EventHandler QuitRequested;

        //// ReSharper restore EventNeverSubscribedTo.Global

        ISubViewOpenerOptions OpenerOptions { get; }
        ISubViewOpenerCredits OpenerCredits { get; }
    }
}
