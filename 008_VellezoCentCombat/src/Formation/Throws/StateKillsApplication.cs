/*
 * Applies a kills result on entry. On Continue it passes the throw to the other side if that side
 * can still throw, or else moves to waiting for close.
 */
namespace Vellezo.Cent.Combat.Formation.Throws {
    public class StateKillsApplication : IHailState {
        private readonly ResultKills killsResult;

        public StateKillsApplication(ResultKills killsResult) {
            this.killsResult = killsResult;
        }

        public void Enter(OpeningHail hail) {
            hail.ApplyKills(killsResult);
        }

        public void RecalculateModifiers(OpeningHail hail) { }

        public IHailState Continue(OpeningHail hail) {
            // A player kills roll hands the turn to the enemy, and an enemy kills roll hands it to
            // the player. If the side due to throw cannot, no further throw follows.
            if (killsResult.IsPlayerThrowing && hail.EnemyFormation.CanThrow) {
                return new StateThrowPreparing(isPlayerThrowing: false);
            }

            if (!killsResult.IsPlayerThrowing && hail.PlayerFormation.CanThrow) {
                return new StateThrowPreparing(isPlayerThrowing: true);
            }

            return new StateCloseWaiting();
        }
    }
}
