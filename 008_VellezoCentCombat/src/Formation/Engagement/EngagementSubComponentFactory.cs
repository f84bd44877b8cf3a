/*
 * Bundles the battle-goal, opening-hail and formation-kill factories so they can be passed around
 * as one object. It creates nothing itself; it only stores the three instances given to the
 * constructor and returns them through read-only properties.
 */
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Goal;
using Vellezo.Cent.Combat.Formation.Throws;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class EngagementSubComponentFactory
    {
        private readonly BattleGoalFactory battleGoalFactory;
        private readonly OpeningHailFactory openingHailFactory;
        private readonly FormationKillFactory formationKillFactory;

        public EngagementSubComponentFactory(BattleGoalFactory battleGoalFactory, OpeningHailFactory openingHailFactory
            , FormationKillFactory formationKillFactory)
        {
            this.battleGoalFactory = battleGoalFactory;
            this.openingHailFactory = openingHailFactory;
            this.formationKillFactory = formationKillFactory;
        }

        public BattleGoalFactory BattleGoalFactory => battleGoalFactory;
        public OpeningHailFactory OpeningHailFactory => openingHailFactory;
        public FormationKillFactory FormationKillFactory => formationKillFactory;

    }
}
