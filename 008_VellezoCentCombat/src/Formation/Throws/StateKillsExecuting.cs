/*
 * Carries an already rolled kills result across one Continue. It does nothing on entry, then hands
 * the same result to the application state.
 */
namespace Vellezo.Cent.Combat.Formation.Throws {
    public class StateKillsExecuting : IHailState {
        private readonly ResultKills killsResult;

        public StateKillsExecuting(ResultKills killsResult) {
            this.killsResult = killsResult;
        }

        public void Enter(OpeningHail hail) { }

        public void RecalculateModifiers(OpeningHail hail) { }

        public IHailState Continue(OpeningHail hail) {
            return new StateKillsApplication(killsResult);
        }
    }
}
