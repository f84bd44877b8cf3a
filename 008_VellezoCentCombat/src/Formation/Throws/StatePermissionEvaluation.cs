/*
 * Decides in Continue how the hail begins. Both sides able to throw leads to a contested
 * initiative, and one able side gets a direct first throw. If neither can throw, it goes straight
 * to waiting for close.
 */
namespace Vellezo.Cent.Combat.Formation.Throws {
    public class StatePermissionEvaluation : IHailState {
        public void Enter(OpeningHail hail) { }

        public void RecalculateModifiers(OpeningHail hail) { }

        public IHailState Continue(OpeningHail hail) {
            // Both sides are checked first, so each direct branch below is reached only when
            // exactly that one side can throw.
            if (ThrowsPermissionChecker.CanBothThrow(hail.PlayerFormation, hail.EnemyFormation)) {
                hail.OnInitiativeContended();
                return new StateInitiativePreparing();
            }

            if (hail.PlayerFormation.CanThrow) {
                hail.OnDirectInitiativeAssigned(true);
                return new StateThrowPreparing(true);
            }

            if (hail.EnemyFormation.CanThrow) {
                hail.OnDirectInitiativeAssigned(false);
                return new StateThrowPreparing(false);
            }

            return new StateCloseWaiting();
        }
    }
}
