namespace Vellezo.Cent.Combat.Formation.Goal
{
    /// <summary>
    /// Controller for the battle goal model and view.
    /// </summary>
    public class BattleGoalController
    {
        private readonly BattleGoal battleGoal;

        private readonly IBattleGoalView view;

        /// <summary>
        /// Initializes a new instance of the <see cref="BattleGoalController"/> class.
        /// </summary>
        /// <param name="battleGoal">Model for the goal of a battle.</param>
        /// <param name="view">View for the battle goal.</param>
        public BattleGoalController(BattleGoal battleGoal, IBattleGoalView view)
        {
            this.battleGoal = battleGoal;
            this.view = view;
            // The status is shown once, on construction; later cohesion changes are not pushed to
            // the view by this controller.
            this.view.ShowStatus(battleGoal.MakeCurrentStatus());
        }
    }
}
