/*
 * Runs reinforcement attempts and tracks century size warnings by delegating to a
 * ReinforcementApplier, a DisbandWrapper and a CenturySizePeaceTracker. AttemptReinforcement asks
 * the applier for an outcome. A denial sets the denied flag and triggers a disband inspection. A
 * successful reinforcement applies the weakening and raises ReinforcementApplied with the
 * resulting penalty. UpdateRemaining passes the men count to the tracker, and the warning and
 * danger properties then read the tracker's state.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class LowTroopsWrapper
    {
        private readonly ReinforcementApplier reinforcementApplier;
        private readonly DisbandWrapper disbandWrapper;
        private readonly CenturySizePeaceTracker sizeTracker;
        /// <summary>
        /// Reflects only the latest AttemptReinforcement outcome. It stays false until a denial,
        /// and any later result that is not a denial clears it.
        /// </summary>
        private bool currentlyReinforcementDenied;

        public LowTroopsWrapper(ReinforcementApplier reinforcementApplier, 
            DisbandWrapper disbandWrapper, CenturySizePeaceTracker sizeTracker)
        {
            this.reinforcementApplier = reinforcementApplier;
            this.disbandWrapper = disbandWrapper;
            this.sizeTracker = sizeTracker;
            this.currentlyReinforcementDenied = false;
        }

        public bool CurrentlyReinforcementDenied => this.currentlyReinforcementDenied;

        public event EventHandler<ReinforcementPenalty> ReinforcementApplied;

        public void AttemptReinforcement(EntityAccessor entityAccessor)
        {
            ReinforcementOutcome result = this.reinforcementApplier.ApplyReinforcements(entityAccessor);

            if (result == ReinforcementOutcome.Denied)
            {
                this.currentlyReinforcementDenied = true;
                this.disbandWrapper.DisbandInspection();

                return;
            }

            // Both None and Reinforced clear the flag, but only Reinforced goes on to weaken the
            // century and raise the event.
            this.currentlyReinforcementDenied = false;

            if (result == ReinforcementOutcome.Reinforced)
            {
                ReinforcementPenalty penalty = this.reinforcementApplier.ApplyWeakening(entityAccessor);
                this.ReinforcementApplied?.Invoke(this, penalty);
            }
        }

        public void UpdateRemaining(int remainingMen)
        {
            this.sizeTracker.UpdateRemaining(remainingMen);
        }

        public bool WarningNecessary => this.sizeTracker.GetIsWarning();

        public bool DangerNecessary => this.sizeTracker.GetIsDanger();
    }
}
