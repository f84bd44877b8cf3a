/*
 * Mediates between the camp model and its view. The constructor first pushes the title, turn
 * counter, next-turn permission, notices and activities to the view, then subscribes to model and
 * view events. Model events lead back into the shared refresh helpers at the bottom, which re-read
 * model state and push it to the view. View requests either call into the model (next turn,
 * launching happenings, finishing the camp) or open a sub-view and pass it to a controller built
 * by the sub-controllers factory. A turn runs as a sequence: the view starts its transition, the
 * model advances and reports stat changes, and the view ends the transition once it has published
 * them.
 */
using System.Collections.Generic;
using Vellezo.Cent.Camp.Happenings.Mini;
using Vellezo.Cent.Camp.Reports;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Reckoning;
using Vellezo.Cent.Camp.Trading;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.Inventory.Selection;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Camp
{
    /// <summary>
    /// Controls the flow of events that occur during <see cref="CampView"/> operation in <see cref="CampModel"/>
    /// </summary>
    public class CampController
    {
        /// <summary>
        /// Every handler reads and writes through these references; they are set once in the
        /// constructor and never reassigned.
        /// </summary>
        private ICampView view;
        private CampModel model;
        private CampSubControllersFactory subControllersFactory;
        /// <summary>
        /// Built once and reused for every summaries opening, whether it comes from the opener
        /// button or from a notice.
        /// </summary>
        private SummariesOpener summariesOpener;
        
        /// <summary>
        /// Initializes the instance
        /// </summary>
        /// <param name="campView">View related to the <see cref="CampModel"/> to be controlled</param>
        /// <param name="campModel">Model to be controlled</param>
        /// <param name="campSubControllersFactory">Creates the controllers of sub-views when needed</param>
        public CampController(ICampView campView, CampModel campModel, CampSubControllersFactory campSubControllersFactory)
        {
            view = campView;
            model = campModel;
            subControllersFactory = campSubControllersFactory;
            summariesOpener = new SummariesOpener(subControllersFactory.EntitySummaryFactory);
            // Set once here, so the setting holds for every summaries view this controller opens.
            summariesOpener.AllowChanges = true;

            // The view gets its starting state here. The handlers subscribed below only react to
            // later changes, so skipping these calls would leave the view blank until the first
            // event.
            view.SetTitle(model.PartTitle);
            view.InitTurns(model.CurrentTurn, model.MaxTurns);
            RefreshNextTurnAllowed();
            CheckInteractableNotices();
            CheckWarningNotices();
            RefreshActivities();

            #region Model

            // Each model handler re-derives only the parts of the view that its event can change,
            // using the helper methods at the end of the class.
            model.TrainingSlotsChanged += Model_TrainingSlotsChanged;
            model.CenturyRequiredActionChanged += Model_CenturyRequiredActionChanged;
            model.StatChangesReportCreated += Model_StatChangesReportCreated;
            model.MiniHappeningSkipped += Model_MiniHappeningSkipped;
            model.MiniHappeningExecuted += Model_MiniHappeningExecuted;
            model.NewTurnReached += Model_NewTurnReached;
            model.RefreshRequested += Model_RefreshRequested;
            model.AllTurnsCompleted += Model_AllTurnsCompleted;
            // Reinforcement events come from a wrapper held by the model, not from the model's own
            // events.
            model.LowTroopsWrapper.ReinforcementApplied += LowTroopsWrapper_ReinforcementApplied;

            #endregion

            #region View

            view.Resumed += View_Resumed;
            
            #region Openers Triggering

            view.OpenerTraining.OpenRequested += OpenerTraining_OpenRequested;
            view.OpenerSummaries.OpenRequested += OpenerSummaries_OpenRequested;
            view.OpenerInventorySelection.OpenRequested += OpenerInventorySelection_OpenRequested;
            view.OpenerActivityStatus.OpenRequested += OpenerActivityStatus_OpenRequested;
            view.OpenerTrading.OpenRequested += OpenerTrading_OpenRequested;

            #endregion
            
            #region View's interface

            view.NextTurnRequested += View_NextTurnRequested;
            view.InteractableNotices.OpenCenturyPeopleRequested += InteractableNotices_OpenCenturyPeopleRequested;
            view.InteractableNotices.HappeningLaunchRequested += InteractableNotices_HappeningLaunchRequested;
            // Building and foraging launches share the narrative happening handler, so all three
            // reach the same parameterless model.LaunchHappening call.
            view.InteractableNotices.BuildingLaunchRequested += InteractableNotices_HappeningLaunchRequested;
            view.InteractableNotices.ForagingLaunchRequested += InteractableNotices_HappeningLaunchRequested;

            #endregion

            #region Exit Handling

            view.EndCampRequested += View_EndCampRequested;
            view.Closed += View_Closed;

            #endregion

            #endregion
        }

        #region Model

        private void Model_TrainingSlotsChanged(object sender, System.EventArgs e)
        {
            // A change to the training slots only affects whether the next turn may start, so no
            // notices are re-checked.
            RefreshNextTurnAllowed();
        }

        private void Model_CenturyRequiredActionChanged(object sender, System.EventArgs e)
        {
            RefreshNextTurnAllowed();
            CheckInteractableNotices();
        }

        private void Model_StatChangesReportCreated(object sender, TurnTransitionReport turnTransitionReport)
        {
            // Subscribed once per report and removed again in View_StatChangesPublished, so the
            // handler runs once for each report. Without the removal, every turn would add another
            // handler and end the transition several times.
            view.StatChangesPublished += View_StatChangesPublished;
            view.PublishStatChanges(turnTransitionReport);
        }

        private void Model_MiniHappeningSkipped(object sender, System.EventArgs e)
        {
            // A skipped mini-happening still produces a publish call, with an empty collection, so
            // the view is notified in both cases.
            view.PublishMiniHappenings(System.Array.Empty<MiniHappeningOutput>());
        }

        private void Model_MiniHappeningExecuted(object sender, IReadOnlyCollection<MiniHappeningOutput> output)
        {
            view.PublishMiniHappenings(output);
        }

        private void Model_NewTurnReached(object sender, System.EventArgs e)
        {
            RefreshNextTurnAllowed();
            CheckInteractableNotices();
            // The turn counter is not updated here; View_StatChangesPublished does that after the
            // stat changes have been shown.
            CheckWarningNotices();
        }

        private void Model_RefreshRequested(object sender, System.EventArgs e)
        {
            RefreshNextTurnAllowed();
            CheckInteractableNotices();
            CheckWarningNotices();
            // Unlike a new turn, a refresh request also redraws the turn counter right away.
            view.RefreshTurn(model.CurrentTurn);
        }

        private void Model_AllTurnsCompleted(object sender, System.EventArgs e)
        {
            view.ArrangeTurnsFinished();
        }

        private void LowTroopsWrapper_ReinforcementApplied(object sender, ReinforcementPenalty penalty)
        {
            view.ReinforcementPublisher.Publish(penalty);
            // The penalty can change the troop and reinforcement flags, so the warning notices are
            // re-read after it is published.
            CheckWarningNotices();
        }

        #endregion

        #region View

        private void View_Resumed(object sender, System.EventArgs e)
        {
            // The model is updated first so that the activities and warnings pushed next reflect
            // the resumed state.
            model.UpdateResumed();
            RefreshActivities();
            CheckWarningNotices();
        }

        private void View_StatChangesPublished(object sender, System.EventArgs e)
        {
            view.StatChangesPublished -= View_StatChangesPublished;
            // The transition ends only after the view reports that it has finished showing the
            // stat changes. The activities and turn counter are refreshed after that.
            view.EndTurnTransition();
            RefreshActivities();
            view.RefreshTurn(model.CurrentTurn);
        }

        private void OpenerTraining_OpenRequested(object sender, System.EventArgs e)
        {
            ITrainingMainView trainingView = view.OpenerTraining.OpenTrainingSelection();
            TrainingMainController controller = subControllersFactory.TrainingSelectionMainFactory.MakeController(trainingView);
        }

        private void OpenerSummaries_OpenRequested(object sender, System.EventArgs e)
        {
            // An empty destination opens the summaries without navigating to any particular tab.
            OpenSummaries(System.Linq.Enumerable.Empty<TabNavIdentifier>());
        }

        private void OpenerInventorySelection_OpenRequested(object sender, System.EventArgs e)
        {
            IInventorySelectionView selectionView = view.OpenerInventorySelection.OpenInventorySelection();
            InventorySelectionController inventoryController = subControllersFactory.InventorySelectionFactory.MakeController(selectionView, false);
        }

        private void OpenerActivityStatus_OpenRequested(object sender, System.EventArgs e)
        {
            IActivitiesStatusView activitiesStatusView = view.OpenerActivityStatus.OpenActivitiesStatus();
            ActivitiesStatusController activitiesStatusController = subControllersFactory.ActivitiesStatusFactory.MakeController(activitiesStatusView);
        }

        private void OpenerTrading_OpenRequested(object sender, System.EventArgs e)
        {
            ITradingView tradingView = view.OpenerTrading.OpenTrading();
            TradingController tradingController = subControllersFactory.TradingFactory.MakeController(tradingView, model.TradingData);
        }

        #region Century Summaries

        private void SummariesView_PersonGenerationRequested(object sender, PersonGenerationRequestedEventArgs e)
        {
            IPersonGenerationView generationView = view.PeopleCreationLauncher.OpenPersonGeneration();
            // Generation combines the model's current nurturing with the rank carried in the
            // request.
            PersonGenerationController generationController = subControllersFactory.PersonGenerationFactory.MakeController(generationView, model.GetGenerationNurturing(), e.Rank);
        }

        private void SummariesView_AppointRequested(object sender, IPrincipalisRank rank)
        {
            IAppointView appointView = view.PeopleCreationLauncher.OpenAppoint();
            AppointController appointController = subControllersFactory.AppointFactory.MakeController(appointView, rank);
            // Generation requests raised by the appoint controller reuse the summaries handler, so
            // a new person is generated the same way from either path.
            appointController.PersonGenerationRequested += SummariesView_PersonGenerationRequested;
        }

        #endregion

        private void InteractableNotices_OpenCenturyPeopleRequested(object sender, IEnumerable<TabNavIdentifier> destination)
        {
            OpenSummaries(destination);
        }

        private void InteractableNotices_HappeningLaunchRequested(object sender, System.EventArgs e)
        {
            // Launching can clear a pending happening flag, so the next-turn permission and the
            // notices are re-checked afterwards. Warning notices are left as they are.
            model.LaunchHappening();
            RefreshNextTurnAllowed();
            CheckInteractableNotices();
        }

        private void View_NextTurnRequested(object sender, System.EventArgs e)
        {
            // The view enters its transition state before the model advances, so any turn events
            // the model raises during NextTurn find the view already transitioning.
            view.StartTurnTransition();
            model.NextTurn();
        }

        private void View_EndCampRequested(object sender, System.EventArgs e)
        {
            // Ending the camp first opens the reckoning view. The model is told it has finished
            // only when that reckoning controller raises Finished.
            IActivitiesReckoningView activitiesReckoningView = view.OpenActivitiesReckoning();
            ActivitiesReckoningController activitiesReckoningController = subControllersFactory.ActivitiesReckoningFactory.MakeController(activitiesReckoningView);
            activitiesReckoningController.Finished += ReckoningController_Finished;
        }

        private void ReckoningController_Finished(object sender, System.EventArgs e)
        {
            model.OnFinished();
        }

        private void View_Closed(object sender, System.EventArgs e)
        {
            // Closing the view disposes the model; no other path in this class does so.
            model.Dispose();
        }

        #endregion

        /// <summary>
        /// The model decides whether the next turn is allowed; this helper only forwards its
        /// answer.
        /// </summary>
        private void RefreshNextTurnAllowed()
        {
            view.SetNextTurnAllowed(model.CheckNextTurnAllowed());
        }

        private void RefreshActivities()
        {
            view.PublishActivities(model.GetActivitiesInfo());
        }

        /// <summary>
        /// Every availability flag is pushed on each call, not only the ones that changed.
        /// </summary>
        private void CheckInteractableNotices()
        {
            view.InteractableNotices.SetAvailabilityAppoint(model.IsVacantPrincipalis);
            view.InteractableNotices.SetAvailabilityNewNotable(model.IsIndividualGenerationRequired);
            view.InteractableNotices.SetAvailabilityHappening(model.HasPendingHappeningNarrative);
            view.InteractableNotices.SetAvailabilityBuilding(model.HasPendingHappeningBuilding);
            view.InteractableNotices.SetAvailabilityForaging(model.HasPendingHappeningForaging);
        }

        /// <summary>
        /// All seven warning flags are pushed from the model on each call, whichever one triggered
        /// the check.
        /// </summary>
        private void CheckWarningNotices()
        {
            view.WarningNotices.SetNoticeTroopsLow(model.IsLowTroopsWarning);
            view.WarningNotices.SetNoticeTroopsLower(model.IsLowTroopsDanger);
            view.WarningNotices.SetNoticeReinforcementDenied(model.IsReinforcementDenied);
            view.WarningNotices.SetNoticeStressPlayer(model.IsStressPlayerWarning);
            view.WarningNotices.SetNoticeStressLimitPlayer(model.IsStressPlayerDanger);
            view.WarningNotices.SetNoticeStressCentury(model.IsStressCenturyWarning);
            view.WarningNotices.SetNoticeStressLimitCentury(model.IsStressCenturyDanger);
        }

        private void OpenSummaries(IEnumerable<TabNavIdentifier> destination)
        {
            ISummariesView summaries = view.OpenerSummaries.OpenSummaries();
            summariesOpener.OpenSummaries(summaries, destination);
            // Handlers are attached to each newly opened summaries view, so every opening gets its
            // own subscriptions.
            summaries.PersonGenerationRequested += SummariesView_PersonGenerationRequested;
            summaries.AppointRequested += SummariesView_AppointRequested;
        }
    }
}
