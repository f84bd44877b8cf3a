/*
 * Runs one fighter's pre-round as a chain of events. ApplyPreRound calls the start hook, listens
 * for a speed change, recalculates the speed factor and adds the attitude's turn fatigue. When the
 * speed change arrives, the executor listens for the depiction to finish and asks the coordinator
 * to depict it. When depiction finishes, cooldowns tick, the finishing hook runs, the current
 * fighter is cleared and PreRoundApplied is raised. Only one fighter can be in progress, since a
 * single field holds it.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.UI.Coordinators;
using System;

namespace Vellezo.Cent.Combat.Preliminary
{
    public class PreRoundExecutor
    {
        private IPreRoundDepictionCoordinator depictionCoordinator;

        private IFighter currentFighter;

        public event EventHandler PreRoundApplied;

        public PreRoundExecutor(IPreRoundDepictionCoordinator depictionCoordinator)
        {
            this.depictionCoordinator = depictionCoordinator;
        }

        public void ApplyPreRound(IFighter fighter)
        {
            currentFighter = fighter;
            currentFighter.OnPreRoundStarted();
            // Subscribed before UpdateSpeedFactor so the change that update raises is not missed.
            currentFighter.SpeedFactor.SpeedChanged += SpeedFactor_SpeedChanged;
            currentFighter.SpeedFactor.UpdateSpeedFactor();
            var fatigueToAdd = currentFighter.AttitudeStatus.Attitude.TurnFatigueCost;
            // A zero-cost attitude adds no fatigue.
            if (fatigueToAdd != 0)
            {
                currentFighter.AddShortTermFatigue(fatigueToAdd);
            }
        }

        private void SpeedFactor_SpeedChanged(object sender, Fighters.Speed.SpeedChangedEventArgs speedChangedData)
        {
            // Each handler detaches itself on first use, so subscriptions do not pile up across
            // rounds.
            currentFighter.SpeedFactor.SpeedChanged -= SpeedFactor_SpeedChanged;
            depictionCoordinator.SpeedUpdateDepicted += DepictionCoordinator_SpeedUpdateDepicted;
            depictionCoordinator.SpeedUpdateDepiction(speedChangedData.SpeedChangeInfo);
        }

        private void DepictionCoordinator_SpeedUpdateDepicted(object sender, System.EventArgs e)
        {
            depictionCoordinator.SpeedUpdateDepicted -= DepictionCoordinator_SpeedUpdateDepicted;
            ResetPreRound();
        }

        private void ResetPreRound()
        {
            currentFighter.TickCooldowns();
            currentFighter.OnPreRoundFinishing();
            currentFighter = null;
            // Raised only after both SpeedChanged and SpeedUpdateDepicted have arrived, with null
            // event arguments.
            PreRoundApplied?.Invoke(this, null);
        }
    }
}
