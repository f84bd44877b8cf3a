namespace Vellezo.Cent.Combat.Formation.Goal
{
    using System;

    /// <summary>
    /// Controller for the creation of an assessment on the end of the battle considering goals.
    /// </summary>
    public class EndBattleEvaluationController
    {
        private IEndBattleEvaluationView view;
        private EndBattleEvaluationModel model;

        /// <summary>
        /// Initializes a new instance of the <see cref="EndBattleEvaluationController"/> class.
        /// </summary>
        /// <param name="evaluationView">Battle evaluation view.</param>
        /// <param name="evaluationModel">Battle evaluation model.</param>
        public EndBattleEvaluationController(IEndBattleEvaluationView evaluationView, EndBattleEvaluationModel evaluationModel)
        {
            this.view = evaluationView;
            this.model = evaluationModel;
            // The status is shown before the result is built, so both read cohesion at the same
            // moment.
            this.view.DisplayStatus(evaluationModel.MakeStatus());

            BattleGoalResult result = evaluationModel.MakeResult(this.model.EngagementPhasesSpared);
            int xpGain = evaluationModel.GetXpForResult(result);

            // The same experience value is passed as both Caesar opinion and valor alteration.
            this.view.DisplayConsequence(result, xpGain, xpGain);
            // Experience is applied right after display, before the player closes the view;
            // closing never changes the award.
            this.model.ApplyXp(xpGain);

            // The close handler is attached last and only forwards to the view's Close.
            this.view.CloseRequested += this.View_CloseRequested;
        }

        private void View_CloseRequested(object sender, EventArgs e)
        {
            this.view.Close();
        }
    }
}
