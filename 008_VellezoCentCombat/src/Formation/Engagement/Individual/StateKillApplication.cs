namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Applies a successful kill on entry, then moves on to the next conflict.
    /// </summary>
    public class StateKillApplication : IFormationKillState
    {
        private readonly SingleAttemptResult result;

        public StateKillApplication(SingleAttemptResult result)
        {
            this.result = result;
        }

        public void Enter(FormationKiller formationKiller, FlowFormationKill flow)
        {
            formationKiller.ApplyKill(result);
        }

        public IFormationKillState Continue(FormationKiller formationKiller)
        {
            return StateThreatExecuting.ForNextConflict(formationKiller);
        }
    }
}
