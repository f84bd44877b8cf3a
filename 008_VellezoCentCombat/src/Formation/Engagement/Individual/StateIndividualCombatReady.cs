namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Announces the next duel on entry; the next continue fights it, or skips it when the skip
    /// was requested.
    /// </summary>
    public class StateIndividualCombatReady : IFormationKillState
    {
        /// <summary>
        /// Another duel while duels are left, then the end.
        /// </summary>
        public static IFormationKillState ForNextCombat(FormationKiller formationKiller)
        {
            if (formationKiller.HasIndividualCombats)
            {
                return new StateIndividualCombatReady();
            }

            return new StateFinal();
        }

        public void Enter(FormationKiller formationKiller, FlowFormationKill flow)
        {
            formationKiller.OnIndividualCombatReady();
        }

        public IFormationKillState Continue(FormationKiller formationKiller)
        {
            return new StateIndividualCombatLaunched();
        }
    }
}
