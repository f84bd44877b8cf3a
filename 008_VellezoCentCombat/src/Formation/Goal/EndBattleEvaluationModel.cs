namespace Vellezo.Cent.Combat.Formation.Goal
{
    using Vellezo.Cent.Combat.Formation.Battalions.Stats;

    /// <summary>
    /// Model to evaluate the end of battle.
    /// </summary>
    public class EndBattleEvaluationModel
    {
        private int engagementPhasesSpared;

        private BattleGoal goal;
        private BattleGoalXpSelector xpSelector;
        private PlayerFightingUnit playerFormation;

        /// <summary>
        /// Initializes a new instance of the <see cref="EndBattleEvaluationModel"/> class.
        /// </summary>
        /// <param name="goal">Goal for the battle.</param>
        /// <param name="xpForBattle">Battle goal Xp for the current battle in particular.</param>
        /// <param name="playerFormation">Player's formation.</param>
        public EndBattleEvaluationModel(BattleGoal goal, IBattleGoalXp xpForBattle, PlayerFightingUnit playerFormation)
        {
            this.goal = goal;
            this.playerFormation = playerFormation;
            this.xpSelector = new BattleGoalXpSelector(xpForBattle);
            // Defaults to zero so a model built without setting phases spared still gives a valid
            // result.
            this.engagementPhasesSpared = 0;
        }

        public int EngagementPhasesSpared
        {
            get { return this.engagementPhasesSpared; }
            set { this.engagementPhasesSpared = value; }
        }

        public BattleGoalStatus MakeStatus()
        {
            return this.goal.MakeCurrentStatus();
        }

        /// <summary>
        /// Phases spared comes from the parameter here, not from the property; the controller
        /// passes the property in.
        /// </summary>
        public BattleGoalResult MakeResult(int engagementPhasesSpared)
        {
            return this.goal.MakeFinalResult(engagementPhasesSpared);
        }

        public int GetXpForResult(BattleGoalResult result)
        {
            return this.xpSelector.GetXp(result);
        }

        public void ApplyXp(int xpChange)
        {
            // The same change is passed twice to the formation, matching the doubled alteration
            // shown by the controller.
            this.playerFormation.ApplyEndBattleAlterations(xpChange, xpChange);
        }
    }
}
