/*
 * Wires the Operation screen to its model both ways. Model events for required-action changes,
 * refresh requests and reinforcements push fresh gating and notice states into the view. View
 * events for resume, continue, summaries, inventory, century people and close call into the model
 * or open sub-controllers. Completion of the model's steps starts a chain of sub-controllers, each
 * one started from the previous one's Finished event. Every state shown in the view is read again
 * from the model on each refresh.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities.Promotion;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.Inventory.Selection;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Operation
{
    /// <summary>
    /// Controls the flow of events between the <see cref="IOperationView"/> and the <see cref="OperationModel"/>;
    /// at the end of the plan it runs the promotion and the expertise assignments before the model finishes.
    /// </summary>
    public class OperationController
    {
        private IOperationView view;
        private OperationModel model;
        private OperationSubControllersFactory subControllersFactory;
        private SummariesOpener summariesOpener;

        public OperationController(IOperationView operationView, OperationModel operationModel, OperationSubControllersFactory operationSubControllersFactory)
        {
            view = operationView;
            model = operationModel;
            subControllersFactory = operationSubControllersFactory;
            summariesOpener = new SummariesOpener(subControllersFactory.EntitySummaryFactory);
            // Set once on the single shared opener, so every summaries view opened from this
            // screen gets it.
            summariesOpener.AllowChanges = true;

            // The view is brought in line with the model before any subscription, so the first
            // state shown does not wait for a model event.
            view.SetTitle(model.PartTitle);
            RefreshNextStepAllowed();
            CheckInteractableNotices();
            CheckWarningNotices();

            model.CenturyRequiredActionChanged += Model_CenturyRequiredActionChanged;
            model.RefreshRequested += Model_RefreshRequested;
            model.StepsCompleted += Model_StepsCompleted;
            model.LowTroopsWrapper.ReinforcementApplied += LowTroopsWrapper_ReinforcementApplied;

            view.Resumed += View_Resumed;
            view.OpenerSummaries.OpenRequested += OpenerSummaries_OpenRequested;
            view.OpenerInventorySelection.OpenRequested += OpenerInventorySelection_OpenRequested;
            view.ContinueRequested += View_ContinueRequested;
            view.InteractableNotices.OpenCenturyPeopleRequested += InteractableNotices_OpenCenturyPeopleRequested;
            view.Closed += View_Closed;
        }

        #region Model

        /// <summary>
        /// Only gating and clickable notices are rechecked here; unlike Model_RefreshRequested,
        /// warning icons are left alone.
        /// </summary>
        private void Model_CenturyRequiredActionChanged(object sender, EventArgs e)
        {
            RefreshNextStepAllowed();
            CheckInteractableNotices();
        }

        private void Model_RefreshRequested(object sender, EventArgs e)
        {
            RefreshNextStepAllowed();
            CheckInteractableNotices();
            CheckWarningNotices();
        }

        /// <summary>
        /// The promotion, when one is earned, comes first; then the player's and the troop's expertise.
        /// </summary>
        private void Model_StepsCompleted(object sender, EventArgs e)
        {
            // The Operation screen is hidden for the whole end-of-plan chain; nothing in this
            // class shows it again.
            view.Hide();
            // The tuple tells whether a promotion is earned and which one; promotion is used only
            // when available is true.
            var (available, promotion) = subControllersFactory.PromotionFactory.EvaluatePromotion(model.PromotionSelector);
            if (available)
            {
                PromotionController promotionController = subControllersFactory.PromotionFactory.MakePromotion(promotion);
                // The chain goes on only through this Finished event; if it is never raised, the
                // expertise steps never start.
                promotionController.Finished += PromotionController_Finished;
            }
            else
            {
                // Without a promotion, the chain jumps straight to the step the promotion path
                // reaches after Finished.
                AssignExpertisePlayer();
            }
        }

        /// <summary>
        /// Publishes the penalty and rechecks the warning icons; gating and clickable notices stay
        /// as they are.
        /// </summary>
        private void LowTroopsWrapper_ReinforcementApplied(object sender, ReinforcementPenalty penalty)
        {
            view.ReinforcementPublisher.Publish(penalty);
            CheckWarningNotices();
        }

        #endregion

        #region End of the plan

        private void PromotionController_Finished(object sender, EventArgs e)
        {
            AssignExpertisePlayer();
        }

        /// <summary>
        /// Chain order is player expertise, then troop expertise, then model.OnFinished, each
        /// started from the previous controller's Finished.
        /// </summary>
        private void AssignExpertisePlayer()
        {
            ExpertiseAssignmentControllerPlayer controller = subControllersFactory.ExpertiseAssignmentFactory.MakeControllerPlayer(model.GetExpertiseForPlayer());
            controller.Finished += ExpertisePlayer_Finished;
        }

        private void ExpertisePlayer_Finished(object sender, EventArgs e)
        {
            ExpertiseAssignmentControllerTroop controller = subControllersFactory.ExpertiseAssignmentFactory.MakeControllerTroop(model.GetExpertiseforTroop());
            controller.Finished += ExpertiseTroop_Finished;
        }

        private void ExpertiseTroop_Finished(object sender, EventArgs e)
        {
            // Last link: the model hears that the Operation is over only after both expertise
            // assignments finish.
            model.OnFinished();
        }

        #endregion

        #region View

        /// <summary>
        /// The model updates first, so the warnings read its new state; gating and clickable
        /// notices are not rechecked.
        /// </summary>
        private void View_Resumed(object sender, EventArgs e)
        {
            model.UpdateResumed();
            CheckWarningNotices();
        }

        private void View_ContinueRequested(object sender, EventArgs e)
        {
            // Continue only asks the model to advance; this class does no gating check itself, it
            // only mirrors CheckNextStepAllowed.
            model.NextStep();
        }

        private void OpenerSummaries_OpenRequested(object sender, EventArgs e)
        {
            // An empty tab path, unlike the one the century-people notice carries.
            OpenSummaries(System.Linq.Enumerable.Empty<TabNavIdentifier>());
        }

        /// <summary>
        /// The stash is blocked during the steps the plan lists.
        /// </summary>
        private void OpenerInventorySelection_OpenRequested(object sender, EventArgs e)
        {
            // A new controller is built for each opening, with IsStashBlocked read from the model
            // at that moment.
            IInventorySelectionView selectionView = view.OpenerInventorySelection.OpenInventorySelection();
            subControllersFactory.InventorySelectionFactory.MakeController(selectionView, model.IsStashBlocked);
        }

        private void InteractableNotices_OpenCenturyPeopleRequested(object sender, List<TabNavIdentifier> destination)
        {
            OpenSummaries(destination);
        }

        /// <summary>
        /// Subscribed from summaries views and from appoint controllers; the rank comes from the
        /// event args, nurturing from the model.
        /// </summary>
        private void SummariesView_PersonGenerationRequested(object sender, PersonGenerationRequestedEventArgs e)
        {
            IPersonGenerationView generationView = view.PeopleCreationLauncher.OpenPersonGeneration();
            subControllersFactory.PersonGenerationFactory.MakeController(generationView, model.GetGenerationNurturing(), e.Rank);
        }

        private void SummariesView_AppointRequested(object sender, IPrincipalisRank rank)
        {
            // Appointing can require a new person, so its request goes to the same generation
            // handler.
            IAppointView appointView = view.PeopleCreationLauncher.OpenAppoint();
            AppointController appointController = subControllersFactory.AppointFactory.MakeController(appointView, rank);
            appointController.PersonGenerationRequested += SummariesView_PersonGenerationRequested;
        }

        private void View_Closed(object sender, EventArgs e)
        {
            model.Dispose();
        }

        #endregion

        /// <summary>
        /// Called from the constructor, Model_CenturyRequiredActionChanged and
        /// Model_RefreshRequested; the model's answer is read fresh each time.
        /// </summary>
        private void RefreshNextStepAllowed()
        {
            view.SetNextStepAllowed(model.CheckNextStepAllowed());
        }

        /// <summary>
        /// Only the appoint and new-notable notices; happening, building and foraging availability
        /// are not set by this class.
        /// </summary>
        private void CheckInteractableNotices()
        {
            view.InteractableNotices.SetAvailabilityAppoint(model.IsVacantPrincipalis);
            view.InteractableNotices.SetAvailabilityNewNotable(model.IsIndividualGenerationRequired);
        }

        private void CheckWarningNotices()
        {
            view.WarningNotices.SetNoticeTroopsLow(model.IsLowTroopsWarning);
            view.WarningNotices.SetNoticeTroopsLower(model.IsLowTroopsDanger);
            view.WarningNotices.SetNoticeReinforcementDenied(model.IsReinforcementDenied);
        }

        /// <summary>
        /// Each call opens a fresh summaries view and subscribes to it, while the shared opener
        /// navigates along destination.
        /// </summary>
        private void OpenSummaries(IEnumerable<TabNavIdentifier> destination)
        {
            ISummariesView summaries = view.OpenerSummaries.OpenSummaries();
            summariesOpener.OpenSummaries(summaries, destination);
            summaries.PersonGenerationRequested += SummariesView_PersonGenerationRequested;
            summaries.AppointRequested += SummariesView_AppointRequested;
        }
    }
}
