/*
 * Keeps references to both sides' cohesion and the minimum goal. It produces either a status that
 * reads cohesion as it changes or a result that captures cohesion at the moment of the call.
 */
namespace Vellezo.Cent.Combat.Formation.Goal
{
    using Vellezo.Cent.Combat.Formation.Battalions.Stats;

    /// <summary>
    /// Evaluates main battle goals.
    /// </summary>
    public class BattleGoal
    {
        private readonly Cohesiveness player;
        private readonly Cohesiveness enemy;

        private int minimumGoal;

        /// <summary>
        /// Initializes a new instance of the <see cref="BattleGoal"/> class.
        /// </summary>
        public BattleGoal(Cohesiveness player, Cohesiveness enemy, int minimumGoal)
        {
            this.player = player;
            this.enemy = enemy;
            this.minimumGoal = minimumGoal;
        }

        public BattleGoalStatus MakeCurrentStatus()
        {
            // BattleGoalStatus takes the enemy before the player, the opposite of this class's
            // constructor order.
            return new BattleGoalStatus(this.enemy, this.player, this.minimumGoal);
        }

        public BattleGoalResult MakeFinalResult(int engagementPhasesSpared)
        {
            // Cohesion is passed as int values, so the result does not follow later cohesion
            // changes.
            return new BattleGoalResult(this.enemy.Cohesion, this.player.Cohesion, this.minimumGoal, engagementPhasesSpared);
        }
    }
}
