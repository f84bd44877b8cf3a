using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training
{
    /// <summary>
    /// Handles the changes in training selection for the player.
    /// </summary>
    public class TrainingSelectionControllerPlayer : TrainingSelectionController
    {
        /// <summary>
        /// The view of the training selection.
        /// </summary>
        private ITrainingSelectionViewPlayer view;

        /// <summary>
        /// The model of the training selection.
        /// </summary>
        private TrainingSelectionModelPlayer model;

        /// <summary>
        /// Initializes an instance of the TrainingSelectionController.
        /// </summary>
        /// <param name="view">The view of the training selection.</param>
        /// <param name="model">The model of the training selection.</param>
        public TrainingSelectionControllerPlayer(ITrainingSelectionViewPlayer view, TrainingSelectionModelPlayer model)
        : base(view, model) 
        {
            this.view = view;
            this.model = model;

            // The base constructor has already run its checks, so these extra regulators get their
            // own display and checks below.
            ListenModelChanges(model.SelectionAdministration, view.RegulatorAdministration);
            ListenModelChanges(model.SelectionNurturing, view.RegulatorNurturing);
            model.EducationChanged += Model_EducationChanged;
            model.HardshipChanged += Model_HardshipChanged;
            model.EducationReductionChanged += Model_EducationReductionChanged;
            model.EducationUsabilityChanged += Model_EducationUsabilityChanged;
            model.TroopDrillEfficiencyChanged += Model_TroopDrillEfficiencyChanged;
            ListenIntensityRequests(view.RegulatorAdministration, model.SelectionAdministration);
            ListenIntensityRequests(view.RegulatorNurturing, model.SelectionNurturing);
            view.RegulatorEducation.TrainingActivated += RegulatorEducation_TrainingActivated;
            view.RegulatorHardship.TrainingActivated += RegulatorHardship_TrainingActivated;
            DisplayIntensity(model.SelectionAdministration, view.RegulatorAdministration);
            DisplayIntensity(model.SelectionNurturing, view.RegulatorNurturing);
            // The flag regulators take their state directly, as they have no intensity.
            DisplayFlagRegulator(model.IsEducationActive, view.RegulatorEducation);
            DisplayFlagRegulator(model.IsHardshipActive, view.RegulatorHardship);
            DisplayDrillEfficiencyByLeader();
            VerifyPermissible(model.SelectionAdministration);
            VerifyPermissible(model.SelectionNurturing);
            // Called after the education handlers are attached so its reduction and usability
            // events are shown.
            model.OnEducationValidate();
            DisplayRankPrivileges();
        }

        protected override void View_EntityDetailsRequested(object sender, System.EventArgs e)
        {
            view.OpenPlayerOverviewDisplay().InitOverview(model.GetPlayerOverview());
        }

        /// <summary>
        /// Signals the view to change education regulator behabiour based on education activity
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="e">See EventHandler contract.</param>
        private void Model_EducationChanged(object sender, System.EventArgs e)
        {
            DisplayFlagRegulator(model.IsEducationActive, view.RegulatorEducation);
        }

        /// <summary>
        /// Signals the view to change hardship regulator behabiour based on hardship activity
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="e">See EventHandler contract.</param>
        private void Model_HardshipChanged(object sender, System.EventArgs e)
        {
            DisplayFlagRegulator(model.IsHardshipActive, view.RegulatorHardship);
        }

        /// <summary>
        /// Changes the highlight depending of the troop training efficiency
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="e">See EventHandler contract.</param>
        private void Model_TroopDrillEfficiencyChanged(object sender, System.EventArgs e)
        {
            DisplayDrillEfficiencyByLeader();
        }

        /// <summary>
        /// Activates or deactivate the training of education.
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="isActive">The new activity state.</param>
        private void RegulatorEducation_TrainingActivated(object sender, bool isActive)
        {
            model.IsEducationActive = isActive;
        }

        /// <summary>
        /// Activates or deactivate the training of hardship.
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="isActive">The new activity state.</param>
        private void RegulatorHardship_TrainingActivated(object sender, bool isActive)
        {
            model.IsHardshipActive = isActive;
        }

        /// <summary>
        /// Changes the display if education was adjusted or not.
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="isReduced">The education was adjusted.</param>
        private void Model_EducationReductionChanged(object sender, bool isReduced)
        {
            // Reduction is shown together with whether education is active, so an inactive one
            // shows no reduction.
            view.SetEducationReduced(model.IsEducationActive, isReduced);
        }

        /// <summary>
        /// Changes the display if education was usable or not.
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="isUsable">The education was usable.</param>
        private void Model_EducationUsabilityChanged(object sender, bool isUsable)
        {
            // The view takes "unusable", so the model's usable flag is inverted here.
            view.SetEducationUnusable(model.IsEducationActive, !isUsable);
        }

        /// <summary>
        /// Changes the appearance of a flag training regulator based on its activity
        /// </summary>
        /// <param name="isActive">Value indicating whether the flag training is active</param>
        /// <param name="flagRegulator">The flag regulator we want to display Active or not</param>
        private void DisplayFlagRegulator(bool isActive, IFlagTrainingRegulator flagRegulator)
        {
            flagRegulator.SetActivity(isActive);
        }

        /// <summary>
        /// Changes the appearance of the troop training stat based on the leader's current drill efficiency
        /// </summary>
        private void DisplayDrillEfficiencyByLeader()
        {
            float drillEfficiency = model.TroopDrillEfficiencyByLeader;

            // An efficiency of about one means no change by the leader, so the stat is hidden;
            // other values, above or below, are shown.
            if (Mathf.Approximately(drillEfficiency, 1f))
            {
                view.HideTroopDrillEfficiency();
            }
            else
            {
                view.ShowTroopDrillEfficiency(drillEfficiency);
            }
        }

        /// <summary>
        /// Display the rank and rank privilege of the player
        /// </summary>
        private void DisplayRankPrivileges()
        {
            view.DisplayRankPrivilege(model.GetRankName(), model.GetRankPrivilege());
        }
    }
}
