/*
 * Readies the initiative choice: entry announces it and computes the modifiers, and recalculation
 * refreshes them. Continue closes the selection, rolls with the stored modifiers and moves to
 * execution.
 */
namespace Vellezo.Cent.Combat.Formation.Throws {
    public class StateInitiativePreparing : IHailState {
        private HailInitiativeProspect initiativeModifiers;

        public void Enter(OpeningHail hail) {
            hail.OnInitiativeSelectionReadying();

            RecalculateModifiers(hail);
        }

        public void RecalculateModifiers(OpeningHail hail) {
            this.initiativeModifiers = hail.CalculateInitiativeModifiers();
        }

        public IHailState Continue(OpeningHail hail) {
            hail.OnInitiativeSelectionCompleted();
            return new StateInitiativeExecuting(hail.PerformInitiativeAssignment(initiativeModifiers));
        }
    }
}
