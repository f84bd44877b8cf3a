/*
 * Applies a rolled initiative to the hail on entry and gives the first throw to the winner on
 * Continue.
 */
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Throws {
    public class StateInitiativeApplication : IHailState {
        private readonly RollResult initiativeRollResult;
        /// <summary>
        /// Only Enter sets this. If Continue ran before Enter, it would still be false and the
        /// enemy would throw first.
        /// </summary>
        private bool isPlayerInitiative;

        public StateInitiativeApplication(RollResult initiativeRollResult) {
            this.initiativeRollResult = initiativeRollResult;
        }

        public void Enter(OpeningHail hail) {
            this.isPlayerInitiative = hail.ApplyInitiativeAssignment(initiativeRollResult);

            hail.OnInitiativeAssignmentApplied();
        }

        public void RecalculateModifiers(OpeningHail hail) { }

        public IHailState Continue(OpeningHail hail) {
            return new StateThrowPreparing(isPlayerInitiative);
        }
    }
}
