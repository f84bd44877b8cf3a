namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// All rolls are done; the next continue readies the first duel, or finishes when there is
    /// none.
    /// </summary>
    public class StateConflictsFinished : IFormationKillState
    {
        public void Enter(FormationKiller formationKiller, FlowFormationKill flow)
        {
            formationKiller.OnConflictsFinished();
        }

        public IFormationKillState Continue(FormationKiller formationKiller)
        {
            return StateIndividualCombatReady.ForNextCombat(formationKiller);
        }
    }
}
