/*
 * Holds an initiative roll already made when the previous state continued. Enter does nothing, and
 * the next Continue passes the same result to the application state.
 */
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Throws {
    public class StateInitiativeExecuting : IHailState {
        private readonly RollResult initiativeRollResult;

        public StateInitiativeExecuting(RollResult initiativeRollResult) {
            this.initiativeRollResult = initiativeRollResult;
        }

        public void Enter(OpeningHail hail) { }

        public void RecalculateModifiers(OpeningHail hail) { }

        public IHailState Continue(OpeningHail hail) {
            return new StateInitiativeApplication(initiativeRollResult);
        }
    }
}
