/*
 * Shows goal progress as it stands, reading cohesion from the shared Cohesiveness objects on every
 * access, so one instance reflects later changes.
 */
namespace Vellezo.Cent.Combat.Formation.Goal
{
    using System;
    using Vellezo.Cent.Combat.Formation.Battalions.Stats;

    /// <summary>
    /// Single visual shot of battle goal status.
    /// </summary>
    public class BattleGoalStatus
    {
        private readonly Cohesiveness cohesivenessEnemy;
        private readonly Cohesiveness cohesivenessPlayer;
        private readonly int minimumGoal;

        public BattleGoalStatus(Cohesiveness cohesivenessEnemy, Cohesiveness cohesivenessPlayer, int minimumGoal)
        {
            this.cohesivenessEnemy = cohesivenessEnemy;
            this.cohesivenessPlayer = cohesivenessPlayer;
            this.minimumGoal = minimumGoal;
        }

        /// <summary>
        /// A negative minimum means there is no goal, while a minimum of zero still counts as a
        /// goal.
        /// </summary>
        public bool HasGoal => this.minimumGoal >= 0;

        /// <summary>
        /// Uses the same satisfaction rules as BattleGoalResult, applied to current cohesion.
        /// </summary>
        public bool IsPlayerSatisfied => this.CohesionPlayer > this.CohesionEnemy;

        public bool IsEnemySatisfied => this.CohesionEnemy <= this.minimumGoal;

        public int MinimumGoal => this.minimumGoal;

        public int CohesionEnemy => this.cohesivenessEnemy.Cohesion;

        public int CohesionPlayer => this.cohesivenessPlayer.Cohesion;
    }
}
