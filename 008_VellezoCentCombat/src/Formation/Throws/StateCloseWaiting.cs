/*
 * Tells the hail to announce that it is waiting to close. The next Continue moves to the final
 * state, and modifiers are never recalculated here.
 */
namespace Vellezo.Cent.Combat.Formation.Throws {
    public class StateCloseWaiting : IHailState {
        public void Enter(OpeningHail hail) {
            hail.OnCloseWaiting();
        }

        public void RecalculateModifiers(OpeningHail hail) { }

        public IHailState Continue(OpeningHail hail) {
            return new StateFinal();
        }
    }
}
