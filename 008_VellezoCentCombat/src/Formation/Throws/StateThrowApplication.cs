/*
 * Applies a throw result on entry and picks the following state on Continue.
 */
namespace Vellezo.Cent.Combat.Formation.Throws {
    public class StateThrowApplication : IHailState {
        private readonly ResultThrow throwResult;

        public StateThrowApplication(ResultThrow throwResult) {
            this.throwResult = throwResult;
        }

        public void Enter(OpeningHail hail) {
            hail.ApplyThrow(throwResult);
        }

        public void RecalculateModifiers(OpeningHail hail) { }

        public IHailState Continue(OpeningHail hail) {
            // Only a successful full-damage throw leads to a kills roll by the same side. A miss
            // or a reduced hit passes the throw to the other side if it can throw, or else ends at
            // waiting for close. For example, a reduced player hit with the enemy still able to
            // throw leads to the enemy's throw.
            if (throwResult.Roll.IsSuccessful && !throwResult.IsReducedDamage) {
                return new StateKillsPreparing(throwResult.IsPlayerThrowing);
            }

            if (throwResult.IsPlayerThrowing && hail.EnemyFormation.CanThrow) {
                return new StateThrowPreparing(isPlayerThrowing: false);
            }

            if (!throwResult.IsPlayerThrowing && hail.PlayerFormation.CanThrow) {
                return new StateThrowPreparing(isPlayerThrowing: true);
            }

            return new StateCloseWaiting();
        }
    }
}
