/*
 * Carries an already rolled throw result across one Continue. It does nothing on entry, then hands
 * the same result to the application state.
 */
namespace Vellezo.Cent.Combat.Formation.Throws {
    public class StateThrowExecuting : IHailState {
        private readonly ResultThrow throwResult;

        public StateThrowExecuting(ResultThrow throwResult) {
            this.throwResult = throwResult;
        }

        public void Enter(OpeningHail hail) { }

        public void RecalculateModifiers(OpeningHail hail) { }

        public IHailState Continue(OpeningHail hail) {
            return new StateThrowApplication(throwResult);
        }
    }
}
