using UnityEngine;

namespace Vellezo.Cent.Camp.Training
{
    /// <summary>
    /// Handles changes in the training selection.
    /// </summary>
    public abstract class TrainingSelectionController
    {
        /// <summary>
        /// View of the training selection.
        /// </summary>
        private ITrainingSelectionView view;

        /// <summary>
        /// Model of the training selection.
        /// </summary>
        private TrainingSelectionModel model;

        /// <summary>
        /// Initializes an instance of the TrainingSelectionController.
        /// </summary>
        /// <param name="view"></param>
        /// <param name="model"></param>
        protected TrainingSelectionController(ITrainingSelectionView view, TrainingSelectionModel model)
        {
            this.view = view;
            this.model = model;

            // Listeners are attached before the initial display and checks, so events raised by
            // those checks reach the regulators.
            view.InitTraineeData(model.GetTraineeName(), model.GetTraineeStress());
            view.DisplayTrainingEfficiency(model.GetTrainingEfficiency());
            ListenModelChanges(model.SelectionSword, view.RegulatorSword);
            ListenModelChanges(model.SelectionShield, view.RegulatorShield);
            ListenModelChanges(model.SelectionJavelin, view.RegulatorJavelin);
            ListenModelChanges(model.SelectionStrength, view.RegulatorStrength);
            ListenModelChanges(model.SelectionConstitution, view.RegulatorConstitution);
            ListenModelChanges(model.SelectionQuickness, view.RegulatorQuickness);
            ListenModelChanges(model.SelectionCoordination, view.RegulatorCoordination);
            ListenModelHighMelee();
            ListenIntensityRequests(view.RegulatorSword, model.SelectionSword);
            ListenIntensityRequests(view.RegulatorShield, model.SelectionShield);
            ListenIntensityRequests(view.RegulatorJavelin, model.SelectionJavelin);
            ListenIntensityRequests(view.RegulatorStrength, model.SelectionStrength);
            ListenIntensityRequests(view.RegulatorConstitution, model.SelectionConstitution);
            ListenIntensityRequests(view.RegulatorQuickness, model.SelectionQuickness);
            ListenIntensityRequests(view.RegulatorCoordination, model.SelectionCoordination);
            ListenEntityDetailsRequest();
            DisplayIntensity(model.SelectionSword, view.RegulatorSword);
            DisplayIntensity(model.SelectionShield, view.RegulatorShield);
            DisplayIntensity(model.SelectionJavelin, view.RegulatorJavelin);
            DisplayIntensity(model.SelectionStrength, view.RegulatorStrength);
            DisplayIntensity(model.SelectionConstitution, view.RegulatorConstitution);
            DisplayIntensity(model.SelectionQuickness, view.RegulatorQuickness);
            DisplayIntensity(model.SelectionCoordination, view.RegulatorCoordination);
            // Stress is shown only after every intensity is displayed, since it depends on all of
            // them.
            RefreshStressConsequence();
            // Raising both state events forces every regulator to take the current limits instead
            // of its default.
            VerifyPermissible(model.SelectionSword);
            VerifyPermissible(model.SelectionShield);
            VerifyPermissible(model.SelectionJavelin);
            VerifyPermissible(model.SelectionStrength);
            VerifyPermissible(model.SelectionConstitution);
            VerifyPermissible(model.SelectionQuickness);
            VerifyPermissible(model.SelectionCoordination);
            // Slots are refreshed after the checks so the first display shows the loaded plan.
            RefreshAvailableSlots();
            // Runs last so the melee warnings it raises find the sword and shield handlers already
            // attached.
            model.OnHighMeleeInitialValidate();
        }

        /// <summary>
        /// Open the legionary details view.
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="e">See EventHandler contract.</param>
        protected virtual void View_EntityDetailsRequested(object sender, System.EventArgs e)
        {}

        /// <summary>
        /// Make the regulator reflect the changes on the selection.
        /// </summary>
        /// <param name="selection">Selection to listen the model for.</param>
        /// <param name="regulator">Regulator to change value and state.</param>
        protected void ListenModelChanges(SingleTrainingSelection selection, ITrainingRegulator regulator)
        {
            // Increase and decrease share one handler; both refresh slots, value and stress.
            selection.IntensityIncreased += (sender, e) => IntesityChanged(selection, regulator);
            selection.IntensityDecreased += (sender, e) => IntesityChanged(selection, regulator);
            selection.IncrementabilityChanged += (sender, e) => Selection_IncrementabilityChanged(sender, e, regulator);
            selection.DecrementabilityChanged += (sender, e) => Selection_DecrementabilityChanged(sender, e, regulator);
        }

        /// <summary>
        /// Listen to high melee warning events for sword and shield
        /// </summary>
        protected void ListenModelHighMelee()
        {
            model.HighMeleeChangedSword += Model_HighMeleeChangedSword;
            model.HighMeleeChangedShield += Model_HighMeleeChangedShield;
        }

        /// <summary>
        /// See event contract. Displays or hides a warning underneath the regulator when total high melee for century is too high
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="isHigh">Whether the high melee total is too high</param>
        private void Model_HighMeleeChangedSword(object sender, bool isHigh)
        {
            view.SetHighWarningSword(isHigh);
        }

        /// <summary>
        /// See event contract.
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="isHigh">Whether the high melee total is too high</param>
        private void Model_HighMeleeChangedShield(object sender, bool isHigh)
        {
            view.SetHighWarningShield(isHigh);
        }

        /// <summary>
        /// Processes the different calls that are necessary after a change of intesity for a training
        /// </summary>
        /// <param name="selection"> Selection containing the intensity</param>
        /// <param name="regulator"> Regulator to display the intensity</param>
        protected void IntesityChanged(SingleTrainingSelection selection, ITrainingRegulator regulator)
        {
            // Slots come first because a change in one selection uses slots that others can draw
            // on.
            RefreshAvailableSlots();
            DisplayIntensity(selection, regulator);
            RefreshStressConsequence();
        }

        /// <summary>
        /// Displays the intensity value on the regulator
        /// </summary>
        /// <param name="selection"> Selection containing the intensity</param>
        /// <param name="regulator"> Regulator to display the intensity</param>
        protected void DisplayIntensity(SingleTrainingSelection selection, ITrainingRegulator regulator)
        {
            regulator.DisplayValue(selection.Intensity);
        }

        /// <summary>
        /// Verify the state of a selection to initiate the regulators
        /// </summary>
        /// <param name="selection"> The selection we want to verify</param>
        protected void VerifyPermissible(SingleTrainingSelection selection)
        {
            // Raises the events without a change, only to push the present state to listeners.
            selection.OnIncrementabilityChanged();
            selection.OnDecrementabilityChanged();
        }

        /// <summary>
        /// Make the model change intensity when the view requests it.
        /// </summary>
        /// <param name="regulator">Regulator to listen to.</param>
        /// <param name="selection">Selection to change value.</param>
        protected void ListenIntensityRequests(ITrainingRegulator regulator, SingleTrainingSelection selection)
        {
            // Regulators only forward requests; the selection decides if the change happens and
            // reports back through its events.
            regulator.Increasing += (sender, e) => Regulator_IncreaseRequested(selection);
            regulator.Decreasing += (sender, e) => Regulator_DecreaseRequested(selection);
        }

        /// <summary>
        /// Listen to the entity details requests from the view.
        /// </summary>
        protected void ListenEntityDetailsRequest()
        {
            view.EntityDetailsRequested += View_EntityDetailsRequested;
        }

        /// <summary>
        /// Allow or forbid increasing on the regulator.
        /// </summary>
        /// <param name="allowed">Whether increasing is allowed.</param>
        /// <param name="regulator">Regulator to update.</param>
        private void Selection_IncrementabilityChanged (object sender, bool allowed, ITrainingRegulator regulator)
        {
            regulator.SetAllowIncrease(allowed);
        }

        private void Selection_DecrementabilityChanged (object sender, bool allowed, ITrainingRegulator regulator)
        {
            regulator.SetAllowDecrease(allowed);
        }

        /// <summary>
        /// Make the model handle the increase request from a regulator.
        /// </summary>
        /// <param name="selection">Selection to increase.</param>
        private void Regulator_IncreaseRequested(SingleTrainingSelection selection)
        {
            selection.Increment();
        }

        private void Regulator_DecreaseRequested(SingleTrainingSelection selection)
        {
            selection.Decrement();
        }

        /// <summary>
        /// Display the available slots properly.
        /// </summary>
        private void RefreshAvailableSlots()
        {
            view.SetAvailableSlots(model.SlotsAvailableMandatory, model.SlotsAvailableOptional, model.SlotsAvailableExtra);
        }

        /// <summary>
        /// Display the stress consequences
        /// </summary>
        private void RefreshStressConsequence()
        {
            view.DisplayStressConsequence(model.GetStressConsequence());
        }
    }
}
