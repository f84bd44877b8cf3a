/*
 * Prepares one side's throw. Entry announces the direction and computes that side's modifiers, and
 * recalculation refreshes them. Continue rolls with the stored list and moves to execution.
 */
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Formation.Throws {
    public class StateThrowPreparing : IHailState {
        private readonly bool isPlayerThrowing;
        /// <summary>
        /// Set by Enter or RecalculateModifiers; Continue uses the list as last stored.
        /// </summary>
        private ModifierList throwModifiers;

        public StateThrowPreparing(bool isPlayerThrowing) {
            this.isPlayerThrowing = isPlayerThrowing;
        }

        public void Enter(OpeningHail hail) {
            hail.OnThrowDirectionSet(isPlayerThrowing);
            RecalculateModifiers(hail);
        }

        public void RecalculateModifiers(OpeningHail hail) {
            this.throwModifiers = hail.CalculateThrowModifiers(isPlayerThrowing);
        }

        public IHailState Continue(OpeningHail hail) {
            return new StateThrowExecuting(hail.PerformThrow(throwModifiers, isPlayerThrowing));
        }
    }
}
