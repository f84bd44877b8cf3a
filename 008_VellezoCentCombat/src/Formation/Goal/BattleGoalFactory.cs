namespace Vellezo.Cent.Combat.Formation.Goal
{
    /// <summary>
    /// Factory for battle goal controllers and other elements related to battle goals.
    /// </summary>
    public class BattleGoalFactory
    {
        private BattleGoal battleGoal;
        private IBattleGoalXp battleSpecificGoalXp;

        private PlayerFightingUnit playerFormation;

        /// <summary>
        /// Initializes a new instance of the <see cref="BattleGoalFactory"/> class.
        /// </summary>
        /// <param name="battleGoal">BattleGoal.</param>
        /// <param name="battleSpecificGoalXp">Battle goal Xp for the current battle in particular.</param>
        /// <param name="playerFormation">Player formation inside the engagement.</param>
        public BattleGoalFactory(BattleGoal battleGoal, IBattleGoalXp battleSpecificGoalXp, PlayerFightingUnit playerFormation)
        {
            this.battleGoal = battleGoal;
            this.battleSpecificGoalXp = battleSpecificGoalXp;

            this.playerFormation = playerFormation;
        }

        /// <summary>
        /// Make a controller using a view.
        /// </summary>
        /// <param name="view">View for the battle goal.</param>
        /// <returns>Battle goal controller.</returns>
        public BattleGoalController MakeController(IBattleGoalView view)
        {
            // Every controller shares the same BattleGoal, so all views read the same live
            // cohesion.
            return new BattleGoalController(this.battleGoal, view);
        }

        /// <summary>
        /// Makes the end battle evaluation.
        /// </summary>
        /// <param name="view">View for the evaluation.</param>
        /// <param name="engagementPhasesSpared">Engagement phases left with excess cohesion or hesitation.</param>
        /// <returns>Controller for the end battle evaluation.</returns>
        public EndBattleEvaluationController MakeEndBattleEvaluationController(IEndBattleEvaluationView view, int engagementPhasesSpared)
        {
            // Phases spared is set after construction because the model's constructor starts it at
            // zero.
            var evaluationModel = new EndBattleEvaluationModel(this.battleGoal, this.battleSpecificGoalXp, this.playerFormation) { EngagementPhasesSpared = engagementPhasesSpared };
            // Building the controller already shows the status, shows the consequence and applies
            // the experience, so calling this twice awards experience twice.
            return new EndBattleEvaluationController(view, evaluationModel);
        }
    }
}
