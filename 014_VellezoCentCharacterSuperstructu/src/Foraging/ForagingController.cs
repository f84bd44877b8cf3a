/*
 * Mediates between the foraging screen and the foraging model. The constructor pushes the
 * selectable options, limits, discontent meter and first turn number into the view, then
 * subscribes to view and model events. View selections go straight to the model. A turn runs as a
 * chain: the next-turn request disables interaction and executes the turn, and the view then
 * signals when its supplies display finishes so the model can attempt an ambush. The model's
 * turn-completed event either closes the mission or advances the turn display, and in both cases
 * it re-enables interaction.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.Foraging.Ambushes;
using Vellezo.Cent.CharacterSuperstructure.UI.Foraging;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public class ForagingController
    {
        private IForagingView view;
        private ForagingModel model;
        private SummariesOpener summariesOpener;

        public ForagingController(IForagingView foragingView, ForagingModel foragingModel, SummariesFactory summariesFactory)
        {
            view = foragingView;
            model = foragingModel;
            summariesOpener = new SummariesOpener(summariesFactory);

            view.InitSelectables(model.GetDistances(), model.GetRisks(), model.GetDispositions());
            view.InitCenturionPresence(model.IsCenturionPreset);
            view.InitMaxTarget(model.MaxSuppliesAllowed);
            view.InitDiscontent(model.DiscontentMeter);
            view.InitTurnMax(model.MaxTurns);

            // The first turn number and the reinforcement warning are shown directly here, before
            // any handler is attached.
            RefreshTurn();
            CheckWarnings();
            view.DisplayMissionDetails(model.MissionDescription, model.DescriptionCoeffSupplies, model.DescriptionCoeffAmbush);

            view.OpenerSummaries.OpenRequested += OpenerSummaries_OpenRequested;
            view.Resumed += View_Resumed;
            view.DistanceSelected += View_DistanceSelected;
            view.RiskSelected += View_RiskSelected;
            view.DispositionSelected += View_DispositionSelected;
            view.CenturionPresenceChanged += View_CenturionPresenceChanged;
            view.NextTurnRequested += View_NextTurnRequested;
            view.SuppliesDepictionCompleted += View_SuppliesDepictionCompleted;
            view.AmbushLaunchRequested += View_AmbushLaunchRequested;

            model.AmbushTriggered += Model_AmbushTriggered;
            model.IndividualFindSucceeded += Model_IndividualFindSucceeded;
            model.TurnCompleted += Model_TurnCompleted;
            model.LowTroopsWrapper.ReinforcementApplied += LowTroopsWrapper_ReinforcementApplied;
        }

        /// <summary>
        /// The view creates the summaries screen and hands it to the opener built in the
        /// constructor.
        /// </summary>
        private void OpenerSummaries_OpenRequested(object sender, EventArgs e)
        {
            var summariesView = view.OpenerSummaries.OpenSummaries();
            summariesOpener.OpenSummaries(summariesView);
        }

        /// <summary>
        /// Resuming updates the model first, so the reinforcement-denied warning read afterwards
        /// reflects the updated model.
        /// </summary>
        private void View_Resumed(object sender, EventArgs e)
        {
            model.UpdateResumed();
            CheckWarnings();
        }

        private void View_DistanceSelected(object sender, short distanceId)
        {
            model.SetDistance(distanceId);
        }

        private void View_RiskSelected(object sender, short riskId)
        {
            model.SetRisk(riskId);
        }

        private void View_DispositionSelected(object sender, short dispositionId)
        {
            model.SetDisposition(dispositionId);
        }

        private void View_CenturionPresenceChanged(object sender, bool isPresent)
        {
            model.SetCenturionPresence(isPresent);
        }

        /// <summary>
        /// Interaction is switched off here and switched back on only in Model_TurnCompleted. Input
        /// therefore stays disabled across the whole turn sequence, including the supplies display
        /// and any ambush.
        /// </summary>
        private void View_NextTurnRequested(object sender, EventArgs e)
        {
            view.AllowInteraction(false);

            var turnConsequence = model.ExecuteTurn();
            view.ShowTurnConsequence(turnConsequence);
            view.DisplaySupplies(model.GatheredSupplies);
        }

        /// <summary>
        /// Runs after the view finishes showing the gathered supplies. The sufficient marker is set
        /// before the ambush attempt.
        /// </summary>
        private void View_SuppliesDepictionCompleted(object sender, EventArgs e)
        {
            if (model.GatheredSupplies.IsSufficient)
            {
                view.SetSufficientSupplies();
            }

            model.AttemptAmbush();
        }

        private void View_AmbushLaunchRequested(object sender, EventArgs e)
        {
            model.LaunchAmbush();
        }

        private void Model_AmbushTriggered(object sender, EventArgs e)
        {
            view.ShowAmbushLauncher();
        }

        private void Model_IndividualFindSucceeded(object sender, IndividualFindResult individualFindResult)
        {
            view.ShowIndividualFind(individualFindResult);
        }

        /// <summary>
        /// On the last turn the final result is computed once, applied to the model, and that same
        /// object is displayed. Otherwise only the turn counter is refreshed. Interaction is
        /// restored in both cases.
        /// </summary>
        private void Model_TurnCompleted(object sender, EventArgs e)
        {
            if (model.IsOver)
            {
                var finalResult = model.GetFinalResult();
                model.ApplyResult(finalResult);
                view.DisplayFinalResult(finalResult);
            }
            else
            {
                RefreshTurn();
            }

            view.AllowInteraction(true);
        }

        /// <summary>
        /// After publishing the penalty the warning is rechecked, as on resume.
        /// </summary>
        private void LowTroopsWrapper_ReinforcementApplied(object sender, ReinforcementPenalty penalty)
        {
            view.ReinforcementPublisher.Publish(penalty);
            CheckWarnings();
        }

        private void RefreshTurn()
        {
            view.DisplayTurn(model.Turn);
        }

        /// <summary>
        /// Called at construction, on resume and after each reinforcement.
        /// </summary>
        private void CheckWarnings()
        {
            view.DisplayReinforcementDenied(model.IsReinforcementDenied);
        }
    }
}
