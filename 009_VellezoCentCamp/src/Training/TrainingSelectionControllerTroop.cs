using System;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training
{
    /// <summary>
    /// Handles the changes in training selection for the troop training.
    /// </summary>
    public class TrainingSelectionControllerTroop : TrainingSelectionController
    {
        /// <summary>
        /// The view of the training selection.
        /// </summary>
        private ITrainingSelectionViewTroop view;

        /// <summary>
        /// The model of the training selection.
        /// </summary>
        private TrainingSelectionModelTroop model;

        /// <summary>
        /// Factory for the specialization selection
        /// </summary>
        private SpecializationSelectionFactory specializationSelectionFactory;

        /// <summary>
        /// Initializes an instance of the TrainingSelectionControllerTroop.
        /// </summary>
        /// <param name="view">The view of the training selection.</param>
        /// <param name="model">The model of the training selection.</param>
        /// <param name="specializationSelectionFactory"></param>
        public TrainingSelectionControllerTroop(ITrainingSelectionViewTroop view, TrainingSelectionModelTroop model, SpecializationSelectionFactory specializationSelectionFactory)
        : base(view, model) 
        {
            this.view = view;
            this.model = model;
            this.specializationSelectionFactory = specializationSelectionFactory;

            // Nurturing data is shown once here and is not refreshed by any event this controller
            // hears.
            view.DisplayNurturingData(model.GetNurturingScore(), model.GetNurturingEfficiency());
            ListenModelChanges(model.SelectionDrill, view.RegulatorDrill);
            ListenModelChanges(model.SelectionOtherDuties, view.RegulatorOtherDuties);
            model.ArtilleryChanged += Model_ArtilleryChanged;
            // Only the combined "any ignored" state is shown, not which people are ignored.
            model.AnyIgnoreSpecializationChanged += Model_AnyIgnoreSpecializationChanged;

            ListenIntensityRequests(view.RegulatorDrill, model.SelectionDrill);
            ListenIntensityRequests(view.RegulatorOtherDuties, model.SelectionOtherDuties);

            view.RegulatorArtillery.TrainingActivated += RegulatorArtillery_TrainingActivated;
            view.SpecializationSelectionRequested += View_SpecializationSelectionRequested;

            DisplayIntensity(model.SelectionDrill, view.RegulatorDrill);
            DisplayIntensity(model.SelectionOtherDuties, view.RegulatorOtherDuties);
            DisplayArtillery();
            VerifyPermissible(model.SelectionDrill);
            VerifyPermissible(model.SelectionOtherDuties);
            // Raised at the end so the view shows the current ignored state on opening.
            model.OnAnyIgnoreSpecializationChanged();
        }

        protected override void View_EntityDetailsRequested(object sender, EventArgs e)
        {
            view.OpenCenturyOverviewDisplay().InitOverview(model.GetCenturyOverview());
        }

        /// <summary>
        /// Activates or deactivate the training of artillery.
        /// </summary>
        /// <param name="sender">Unused.</param>
        /// <param name="isActive">The new activity state.</param>
        private void RegulatorArtillery_TrainingActivated(object sender, bool isActive)
        {
            model.IsArtilleryActive = isActive;
        }

        /// <summary>
        /// Display the new artillery state.
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="e">See EventHandler contract.</param>
        private void Model_ArtilleryChanged(object sender, EventArgs e)
        {
            DisplayArtillery();
        }

        /// <summary>
        /// Show or hide the indication for any ignored specialization.
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="isAnyIgnored"></param>
        private void Model_AnyIgnoreSpecializationChanged(object sender, bool isAnyIgnored)
        {
            view.DisplayAnyIgnoredSpecialization(isAnyIgnored);
        }

        /// <summary>
        /// Make a new specialization selection controller.
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="e">See EventHandler contract.</param>
        private void View_SpecializationSelectionRequested(object sender, EventArgs e)
        {
            var specializationView = view.OpenSpecializationSelection();
            var specializationController = specializationSelectionFactory.MakeController(specializationView);
            // The specialization screen changes data directly, so the ignored flag is recomputed
            // only when it finishes.
            specializationController.Finished += SpecializationSelectionController_Finished;
        }

        /// <summary>
        /// Refresh the display of any specialization ignored flag.
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="e">See EventHandler contract.</param>
        private void SpecializationSelectionController_Finished(object sender, EventArgs e)
        {
            // Recomputes from the manager instead of tracking each change made in the screen.
            model.OnAnyIgnoreSpecializationChanged();
        }

        /// <summary>
        /// Display the artillery state.
        /// </summary>
        private void DisplayArtillery()
        {
            view.RegulatorArtillery.SetActivity(model.IsArtilleryActive);
        }
    }
}
