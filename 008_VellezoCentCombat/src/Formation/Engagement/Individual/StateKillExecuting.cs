namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Rolls a kill on entry; a successful kill is applied next, a failed one moves on to the next
    /// conflict.
    /// </summary>
    public class StateKillExecuting : IFormationKillState
    {
        private SingleAttemptResult result;

        public void Enter(FormationKiller formationKiller, FlowFormationKill flow)
        {
            result = formationKiller.RollKill();
        }

        public IFormationKillState Continue(FormationKiller formationKiller)
        {
            if (result.Roll.IsSuccessful)
            {
                return new StateKillApplication(result);
            }

            return StateThreatExecuting.ForNextConflict(formationKiller);
        }
    }
}
