namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Fights or skips the duel on entry; the continue that follows its result readies the next
    /// duel.
    /// </summary>
    public class StateIndividualCombatLaunched : IFormationKillState
    {
        public void Enter(FormationKiller formationKiller, FlowFormationKill flow)
        {
            formationKiller.LaunchIndividualCombat();
        }

        public IFormationKillState Continue(FormationKiller formationKiller)
        {
            return StateIndividualCombatReady.ForNextCombat(formationKiller);
        }
    }
}
