/*
 * Classifies a finished battle from fixed cohesion values. The enemy side counts as satisfied at
 * or below the minimum goal, and the player side counts as satisfied while its cohesion is above
 * the enemy's.
 */
namespace Vellezo.Cent.Combat.Formation.Goal
{
    public class BattleGoalResult
    {
        private const int DISARRAYED_DIVISOR = 2;
        private int cohesionEnemy;

        private int cohesionPlayer;

        private int minimumGoal;
        private int engagementPhasesSpared;

        public BattleGoalResult(int cohesionEnemy, int cohesionPlayer, int minimumGoal, int engagementPhasesSpared = 0)
        {
            this.cohesionEnemy = cohesionEnemy;
            this.cohesionPlayer = cohesionPlayer;
            this.minimumGoal = minimumGoal;
            this.engagementPhasesSpared = engagementPhasesSpared;
        }

        public bool TotalFailure => !this.IsEnemySatisfied && !this.IsPlayerSatisfied;

        /// <summary>
        /// True when exactly one side is satisfied.
        /// </summary>
        public bool PartialFailure => this.IsEnemySatisfied ^ this.IsPlayerSatisfied;

        public bool MinimumReached => this.IsEnemySatisfied && this.IsPlayerSatisfied;

        /// <summary>
        /// Uses integer division, so a goal of 50 needs enemy cohesion of 25 or less, and a goal of
        /// 7 needs 3 or less.
        /// </summary>
        public bool EnemyDisarrayed => this.MinimumReached && this.cohesionEnemy <= this.minimumGoal / DISARRAYED_DIVISOR;

        /// <summary>
        /// BattleGoalXpSelector and GoalMessageProducer check this before EnemyDisarrayed.
        /// </summary>
        public bool EnemyRouted => this.MinimumReached && this.cohesionEnemy <= 0;

        public int EngagementPhasesSpared => this.engagementPhasesSpared;

        private bool IsEnemySatisfied => this.cohesionEnemy <= this.minimumGoal;

        private bool IsPlayerSatisfied => this.cohesionPlayer > this.cohesionEnemy;
    }
}
