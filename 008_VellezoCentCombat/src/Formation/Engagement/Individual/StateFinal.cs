namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Reports the summed losses on entry; the flow stays here.
    /// </summary>
    public class StateFinal : IFormationKillState
    {
        public void Enter(FormationKiller formationKiller, FlowFormationKill flow)
        {
            formationKiller.OnFinish();
        }

        public IFormationKillState Continue(FormationKiller formationKiller)
        {
            return null;
        }
    }
}
