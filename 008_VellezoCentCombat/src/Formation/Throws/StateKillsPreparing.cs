/*
 * Prepares the kills roll for the side that just landed a full hit. Entry announces it and
 * computes the modifiers, and recalculation refreshes them; Continue rolls with the stored
 * modifiers.
 */
namespace Vellezo.Cent.Combat.Formation.Throws {
    public class StateKillsPreparing : IHailState {
        private readonly bool isPlayerThrowing;
        /// <summary>
        /// Null until Enter or RecalculateModifiers runs; Continue rolls with whatever is stored at
        /// that moment.
        /// </summary>
        private HailKillsProspect killsModifiers;

        public StateKillsPreparing(bool isPlayerThrowing) {
            this.isPlayerThrowing = isPlayerThrowing;
        }

        public void Enter(OpeningHail hail) {
            hail.OnKillsRollReadied(isPlayerThrowing);
            RecalculateModifiers(hail);
        }

        public void RecalculateModifiers(OpeningHail hail) {
            this.killsModifiers = hail.CalculateKillsModifiers(isPlayerThrowing);
        }

        public IHailState Continue(OpeningHail hail) {
            return new StateKillsExecuting(hail.PerformKills(killsModifiers, isPlayerThrowing));
        }
    }
}
