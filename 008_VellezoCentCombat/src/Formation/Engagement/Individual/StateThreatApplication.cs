namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Applies a successful threat on entry; a kill roll against the threatened defender follows.
    /// </summary>
    public class StateThreatApplication : IFormationKillState
    {
        private readonly SingleAttemptResult result;

        public StateThreatApplication(SingleAttemptResult result)
        {
            this.result = result;
        }

        public void Enter(FormationKiller formationKiller, FlowFormationKill flow)
        {
            formationKiller.ApplyThreat(result);
        }

        public IFormationKillState Continue(FormationKiller formationKiller)
        {
            return new StateKillExecuting();
        }
    }
}
