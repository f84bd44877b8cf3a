using Vellezo.Cent.Audio;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Training.Progress;
using Vellezo.Cent.Camp.Training.Stress;
using Vellezo.Cent.Camp.Training.UI;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training
{
    /// <summary>
    /// Constructs a controller and dependencies to eventually configure the model according to view selections.
    /// </summary>
    public class TrainingSelectionFactory : ScriptableObject
    {
        /// <summary>
        /// Prefab of the player training selection view.
        /// </summary>
        [Header("Views")]
        [SerializeField] private TrainingSelectionViewPlayer viewPlayerPrefab;

        /// <summary> 
        /// Prefab of the troop training selection view.
        /// </summary>
        [SerializeField] private TrainingSelectionViewTroop viewTroopPrefab; 

        #region Settings

        /// <summary>
        /// Provides progression configuration for entities.
        /// </summary>
        [SerializeField, Header("Settings")] private IntensityConfiguration intensitySettings;

        /// <summary>
        /// Provides educational progression configuration.
        /// </summary>
        [SerializeField] private NurturingCoefficientConfiguration nurturingEfficiencySettings;

        /// <summary>
        /// Provides stress configuration.
        /// </summary>
        [SerializeField] private StressConfiguration stressSettings;

        #endregion

        #region SubFactories

        /// <summary>
        /// Handed to each troop controller so it can open the specialization screen on request.
        /// </summary>
        [SerializeField, Header("Sub Factories")] private SpecializationSelectionFactory specializationSelectionFactory;

        #endregion SubFactories

        #region Accessors

        /// <summary>
        /// Provides access to the centurion people.
        /// </summary>
        [SerializeField, Header("Accessors")] private EntityAccessor entityAccessor;

        /// <summary>
        /// Provides access to the training components.
        /// </summary>
        [SerializeField] private TrainingAccessor trainingAccessor;

        #endregion

        [SerializeField, Space] private AudioService audioService;
        [SerializeField] private AudioEvent intensityChangedSound;
        /// <summary>
        /// Inflate the player prefab and configure it.
        /// </summary>
        /// <returns>The configured controller for the training section.</returns>
        public TrainingSelectionControllerPlayer MakePlayerController()
        {
            // The view is made from the prefab here; the overload below takes a view that already
            // exists.
            ITrainingSelectionViewPlayer view = Instantiate(viewPlayerPrefab);
            return MakePlayerController(view);
        }

        /// <summary>
        /// Configure the prefab received as dependency.
        /// </summary>
        /// <param name="view">The prefab to configure.</param>
        /// <returns>The configured controller for the training section.</returns>
        public TrainingSelectionControllerPlayer MakePlayerController(ITrainingSelectionViewPlayer view)
        {
            PlayerTrainingManager playerTrainingManager = trainingAccessor.GetPlayerAccessor().GetManager();

            // Intensity is bound to this plan's slots, so player and troop selections each count
            // their own slots.
            IntensityAvailability intensity = new IntensityAvailability(playerTrainingManager.TrainingPlan.TrainingSlots, intensitySettings);

            TrainingSelectionModelPlayer model = new TrainingSelectionModelPlayer(
                playerTrainingManager,
                trainingAccessor.GetTroopAccessor().GetManager().TrainingPlan.Drill,
                intensity,
                stressSettings,
                entityAccessor.GetPlayerAccessor()
            );

            // The sound object is not kept here; it lives only through what it subscribes to in
            // the model.
            new TrainingSelectionSfx(model, audioService.SfxPlayer, intensityChangedSound);
            return new TrainingSelectionControllerPlayer(view, model);
        }

        /// <summary>
        /// Inflate the troop prefab and configure it.
        /// </summary>
        /// <returns>The configured controller for the training section.</returns>
        public TrainingSelectionControllerTroop MakeTroopController()
        {
            ITrainingSelectionViewTroop view = Instantiate(viewTroopPrefab);
            return MakeTroopController(view);
        }

        /// <summary>
        /// Configure the prefab received as dependency.
        /// </summary>
        /// <param name="view">The prefab to configure.</param>
        public TrainingSelectionControllerTroop MakeTroopController(ITrainingSelectionViewTroop view)
        {
            TroopTrainingManager troopTrainingManager = trainingAccessor.GetTroopAccessor().GetManager();

            // Built fresh on each call, so slot availability reflects the plan as it stands when
            // the tab opens.
            IntensityAvailability intensity = new IntensityAvailability(troopTrainingManager.TrainingPlan.TrainingSlots, intensitySettings);

            // The troop's nurturing display uses the player's nurturing score, read when the tab
            // opens.
            RangedScore playerNurturingScore = trainingAccessor.GetPlayerAccessor().GetNurturingQuality();

            TrainingSelectionModelTroop model = new TrainingSelectionModelTroop(
                troopTrainingManager,
                intensity,
                playerNurturingScore,
                nurturingEfficiencySettings,
                stressSettings,
                entityAccessor.GetCenturyAccessor()
            );

            // Wired before the controller so its opening checks can already raise intensity
            // events.
            new TrainingSelectionSfx(model, audioService.SfxPlayer, intensityChangedSound);
            return new TrainingSelectionControllerTroop(view, model, specializationSelectionFactory);
        }

        /// <summary>
        /// OnValidate from unity.
        /// </summary>
        private void OnValidate()
        {}
    }
}
