namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Does nothing on entry; the player's execute starts the rolls of the first conflict.
    /// </summary>
    public class StateInitial : IFormationKillState
    {
        public void Enter(FormationKiller formationKiller, FlowFormationKill flow) { }

        public IFormationKillState Continue(FormationKiller formationKiller)
        {
            return StateThreatExecuting.ForNextConflict(formationKiller);
        }
    }
}
