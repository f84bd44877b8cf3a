/*
 * State for a formation kill. Enter receives the killer and the flow, and Continue returns the
 * IFormationKillState to move on to.
 */
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    public interface IFormationKillState
    {
        void Enter(FormationKiller formationKiller, FlowFormationKill flow);
        [UsedImplicitly] IFormationKillState Continue(FormationKiller formationKiller);
    }
}
