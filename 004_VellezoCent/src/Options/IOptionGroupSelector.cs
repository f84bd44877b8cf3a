/*
 * Option tab selector that raises one event per group (audio, video, combat) and has a call for
 * the first opening of the options screen.
 */
using System;

namespace Vellezo.Cent.Options
{
    public interface IOptionGroupSelector
    {
        //// ReSharper disable EventNeverSubscribedTo.Global

        event EventHandler AudioSelected;

        event EventHandler VideoSelected;

        event EventHandler CombatSelected;

        //// ReSharper restore EventNeverSubscribedTo.Global

        void OnInitialOpening();
    }
}
