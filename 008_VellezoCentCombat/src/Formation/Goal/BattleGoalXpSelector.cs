namespace Vellezo.Cent.Combat.Formation.Goal
{
    using Vellezo.Cent.Combat.Formation.Battalions.Stats;

    /// <summary>
    /// Evaluator that selects the experience change for the player's formation due to the battle's result over the goal.
    /// </summary>
    public class BattleGoalXpSelector
    {
        private IBattleGoalXp xpForBattle;

        /// <summary>
        /// Initializes a new instance of the <see cref="BattleGoalXpSelector"/> class.
        /// </summary>
        /// <param name="xpForBattle">Specific experience for goals on the current battle.</param>
        public BattleGoalXpSelector(IBattleGoalXp xpForBattle)
        {
            this.xpForBattle = xpForBattle;
        }

        /// <summary>
        /// Inspect the result of a battle and retrieve XP for the player's formation.
        /// </summary>
        /// <param name="result">Batle goal result.</param>
        /// <returns>XP the player should get as result of the battle's goal evaluation.</returns>
        public int GetXp(BattleGoalResult result)
        {
            // Routed is checked before disarrayed because a routed enemy can also be disarrayed;
            // swapping them would pay the smaller reward.
            if (result.EnemyRouted)
            {
                return this.xpForBattle.RoutedEnemyXp;
            }
            else if (result.EnemyDisarrayed)
            {
                return this.xpForBattle.DisarrayedEnemyXp;
            }
            else if (result.TotalFailure)
            {
                return this.xpForBattle.TotalFailureXp;
            }
            else if (result.PartialFailure)
            {
                return this.xpForBattle.PartialFailureXp;
            }
            else
            {
                // Reached only when the minimum goal is met without disarray or rout; such a plain
                // success earns no experience.
                return 0;
            }
        }
    }
}
