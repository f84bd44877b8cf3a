/*
 * The attitude picker as the combat screen drives it: a pick comes back through a single event.
 * Blocking, marking the current attitude, showing or hiding (with an instant variant), and a
 * changed-after-first-action flag are all pushed in by calls.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Combat.Attitudes;

namespace Vellezo.Cent.Combat.UI.Attitudes
{
    /// <summary>
    /// The controls through which the player picks the fighter's attitude.
    /// </summary>
    public interface IAttitudeChoiceContainer
    {
        event EventHandler<IAttitude> AttitudePicked;

        void BlockAttitudes(IEnumerable<IAttitude> attitudesToBlock);
        void UnblockAttitudes();
        void SetCurrentAttitudeOn(IAttitude currentAttitude);
        void Show();
        void Hide();
        void InstantHide();
        void ResetChangedAfterFirstAction();
        void SetChangedAfterFirstAction(bool hasChanged);
        void SetPreliminaryFastestVisibility(bool preliminaryFastest);
    }
}
