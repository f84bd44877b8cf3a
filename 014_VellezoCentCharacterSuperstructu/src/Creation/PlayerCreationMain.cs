/*
 * Drives the player creation wizard as a chain of steps: ability assignment, bonus features,
 * backstory, an optional previous career step, and name selection. Awake builds each step's model
 * and controller from serialized factories and wires every Accepted and Canceled event to a
 * handler. Each handler closes the current step and opens the next or previous one. All steps
 * after ability assignment share a single PlayerCreationSelection, so each one sees the totals
 * produced by earlier choices. Accepting the name creates the player and loads the century
 * creation scene; cancelling the first step returns to the main scene.
 */
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Creation.AbilitiesAssignment;
using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
using Vellezo.Cent.CharacterSuperstructure.Creation.Features;
using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
using Vellezo.Cent.CharacterSuperstructure.Creation.Formatters;
using System;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Creation.Name;

namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    public class PlayerCreationMain : MonoBehaviour
    {
        /// <summary>
        /// Every serialized reference must be assigned in the Inspector, because Awake calls
        /// methods on all of the factories and handlers use the creator and both scene changers.
        /// </summary>
        [Header("Factories")]
        [SerializeField]
        private PlayerAbilitiesAssignmentFactory abilitiesAssignmentFactory;
        [SerializeField]
        private BonusFeaturesSelectionFactory featuresSelectionFactory;
        [SerializeField]
        private BackstorySelectionFactory backstorySelectionFactory;
        [SerializeField]
        private NameSelectionFactory nameSelectionFactory;
        [Header("Creator")]
        [SerializeField]
        private PlayerCreator playerCreator;
        [Header("Formatters")]
        [SerializeField]
        private RequirementsFormatter requirementsFormatter;
        [SerializeField]
        private ModifiersFormatter modifiersFormatter;
        [Header("Scene Destinations")]
        [SerializeField]
        private SceneChanger backToMain;
        [SerializeField]
        private SceneChanger centuryCreation;

        /// <summary>
        /// Single ability model that is shared by its controller, its sound launcher and the
        /// PlayerCreationSelection, so assigned abilities feed directly into the totals.
        /// </summary>
        private IPlayerAbilitiesAssignment abilitiesAssignmentData;
        private PlayerAbilitiesAssignmentController abilitiesAssignmentController;
        private PlayerAbilitiesAssignmentSfx abilitiesAssignmentSoundLauncher;
        private BonusFeaturesSelectionController featuresController;
        private BackstorySelectionController backstoryController;
        private PreviousCareerController previousCareerController;
        private NameSelectionController nameSelectionController;
        private AbilitiesFormatter abilitiesFormatter;
        private PlayerCreationSelection playerCreationData;
        /// <summary>
        /// Starts as a no-op rather than null, so cancelling name selection before either accept
        /// handler has set it does nothing instead of throwing. It is then replaced with a closure
        /// that reopens whichever step led to name selection, backstory or previous career.
        /// </summary>
        private Action backFromNameSelection = () => { };

        private void Awake()
        {
            // The model has to exist first because the controller, the sound launcher and the
            // PlayerCreationSelection are all built around it.
            abilitiesAssignmentData = abilitiesAssignmentFactory.CreateModel();
            abilitiesAssignmentController = abilitiesAssignmentFactory.CreateController(abilitiesAssignmentData);
            abilitiesAssignmentSoundLauncher = abilitiesAssignmentFactory.CreateSoundLauncher(abilitiesAssignmentData);
            abilitiesAssignmentController.Accepted += new EventHandler(PlayerAbilitiesCreationController_Accepted);
            abilitiesAssignmentController.Canceled += new EventHandler(PlayerAbilitiesCreationController_Canceled);

            // These containers are created here only to be passed into PlayerCreationSelection,
            // which becomes the shared state for the later steps.
            var selectedFeaturesContainer = featuresSelectionFactory.CreateSelectedFeaturesContainer();
            var backstorySelection = backstorySelectionFactory.CreateSelectedBackstoryContainer();

            playerCreationData = new PlayerCreationSelection(abilitiesAssignmentData, selectedFeaturesContainer, backstorySelection);

            // One formatter instance is given to the features, backstory and previous career
            // controllers.
            abilitiesFormatter = new AbilitiesFormatter(modifiersFormatter, requirementsFormatter);

            featuresController = featuresSelectionFactory.CreateController(playerCreationData, abilitiesFormatter);
            featuresController.Accepted += new EventHandler(FeaturesController_Accepted);
            featuresController.Canceled += new EventHandler(FeaturesController_Canceled);

            backstoryController = backstorySelectionFactory.CreateBackstoryController(playerCreationData, abilitiesFormatter);
            backstoryController.Accepted += new EventHandler(BackstoryController_Accepted);
            // Besides accept and cancel, the backstory step can ask for a detour to the previous
            // career step.
            backstoryController.CareerSelectionRequired += new EventHandler(BackstoryController_CareerSelectionRequired);
            backstoryController.Canceled += new EventHandler(BackstoryController_Canceled);

            previousCareerController = backstorySelectionFactory.CreatePreviousCareerController(playerCreationData, abilitiesFormatter);
            previousCareerController.Accepted += new EventHandler(PreviousCareerController_Accepted);
            previousCareerController.Canceled += new EventHandler(PreviousCareerController_Canceled);

            nameSelectionController = nameSelectionFactory.CreateNameSelectionController(playerCreationData);
            nameSelectionController.Accepted += new EventHandler(NameSelectionController_Accepted);
            nameSelectionController.Canceled += new EventHandler(NameSelectionController_Canceled);
        }

        /// <summary>
        /// Forward step: close abilities and open features. Each Accepted handler follows this
        /// close-then-open order, so at most one step is open after each transition.
        /// </summary>
        private void PlayerAbilitiesCreationController_Accepted(object sender, EventArgs e)
        {
            abilitiesAssignmentController.Close();
            featuresController.Open();
        }

        /// <summary>
        /// Cancelling the first step leaves the wizard and loads the main scene.
        /// </summary>
        private void PlayerAbilitiesCreationController_Canceled(object sender, EventArgs e)
        {
            abilitiesAssignmentController.Close();
            backToMain.GoToDestinationScene();
        }

        private void FeaturesController_Accepted(object sender, EventArgs e)
        {
            featuresController.Close();
            backstoryController.Open();
        }

        /// <summary>
        /// Backward step: return to ability assignment. The shared data is kept, so earlier choices
        /// stay in place.
        /// </summary>
        private void FeaturesController_Canceled(object sender, EventArgs e)
        {
            featuresController.Close();
            abilitiesAssignmentController.Open();
        }

        private void BackstoryController_Accepted(object sender, EventArgs e)
        {
            backstoryController.Close();
            // Records the backstory step as the place to return to if name selection is cancelled.
            backFromNameSelection = () => { backstoryController.Open(); };
            nameSelectionController.Open();
        }

        /// <summary>
        /// Sends the player to the previous career step instead of straight to name selection.
        /// </summary>
        private void BackstoryController_CareerSelectionRequired(object sender, EventArgs e)
        {
            backstoryController.Close();
            previousCareerController.Open();
        }

        private void BackstoryController_Canceled(object sender, EventArgs e)
        {
            backstoryController.Close();
            featuresController.Open();
        }

        private void PreviousCareerController_Accepted(object sender, EventArgs e)
        {
            previousCareerController.Close();
            // Records the previous career step as the place to return to, so cancelling name
            // selection goes back to the career step and not the backstory step.
            backFromNameSelection = () => { previousCareerController.Open(); };
            nameSelectionController.Open();
        }

        private void PreviousCareerController_Canceled(object sender, EventArgs e)
        {
            previousCareerController.Close();
            backstoryController.Open();
        }

        /// <summary>
        /// Goes back to whichever step opened name selection, using the closure stored by the last
        /// accept handler.
        /// </summary>
        private void NameSelectionController_Canceled(object sender, EventArgs e)
        {
            nameSelectionController.Close();
            backFromNameSelection();
        }

        private void NameSelectionController_Accepted(object sender, EventArgs e)
        {
            // Builds the player from everything accumulated in the shared selection, passing null
            // as the second argument, and then loads the century creation scene.
            playerCreator.CreatePlayer(playerCreationData, null);
            centuryCreation.GoToDestinationScene();
        }

        private void OnValidate()
        {

        }
    }
}
