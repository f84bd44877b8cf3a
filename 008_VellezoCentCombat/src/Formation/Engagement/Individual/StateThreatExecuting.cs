namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Rolls the threat of one conflict on entry; a successful threat is applied next, a failed
    /// one moves on to the next conflict.
    /// </summary>
    public class StateThreatExecuting : IFormationKillState
    {
        private SingleAttemptResult result;

        /// <summary>
        /// Another threat while conflicts are left to roll, then the end of the conflicts.
        /// </summary>
        public static IFormationKillState ForNextConflict(FormationKiller formationKiller)
        {
            if (!formationKiller.HasNoMoreRolls)
            {
                return new StateThreatExecuting();
            }

            return new StateConflictsFinished();
        }

        public void Enter(FormationKiller formationKiller, FlowFormationKill flow)
        {
            result = formationKiller.RollThreat();
        }

        public IFormationKillState Continue(FormationKiller formationKiller)
        {
            if (result.Roll.IsSuccessful)
            {
                return new StateThreatApplication(result);
            }

            return ForNextConflict(formationKiller);
        }
    }
}
