/*
 * Asks the hail to request closing on entry, then stays put. Continue returns this same instance,
 * so further continues change nothing.
 */
namespace Vellezo.Cent.Combat.Formation.Throws {
    public class StateFinal : IHailState {
        public void Enter(OpeningHail hail) {
            hail.OnCloseRequested();
        }

        public void RecalculateModifiers(OpeningHail hail) { }

        public IHailState Continue(OpeningHail hail) {
            return this;
        }
    }
}
