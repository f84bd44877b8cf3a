/*
 * Drives the formation-kill sequence as a state machine over one FormationKiller. The constructor
 * enters StateInitial at once. Each Continue asks the current state for a successor and switches
 * to it only when one is returned; a null keeps the current state.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual {
    public class FlowFormationKill : IContextFlow {
        private IFormationKillState state;
        private FormationKiller formationKiller;

        public FlowFormationKill(FormationKiller formationKiller) {
            this.formationKiller = formationKiller;
            state = new StateInitial();
            state.Enter(this.formationKiller, this);
        }

        public void Continue() {
            IFormationKillState nextState = state.Continue(formationKiller);

            if (nextState != null) {
                state = nextState;
                state.Enter(formationKiller, this);
            }
        }
    }
}
