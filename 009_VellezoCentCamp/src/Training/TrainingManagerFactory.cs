using Vellezo.Cent.Camp.Training.Decline;
using Vellezo.Cent.Camp.Training.Plans;
using Vellezo.Cent.Camp.Training.Stress;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities.Privileges;
using Vellezo.Cent.Common.General;
using System;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training
{
    /// <summary>
    /// Makes the TroopTrainingManager and PlayerTrainingManager.
    /// </summary>
    public class TrainingManagerFactory : ScriptableObject
    {
        #region Training plans

        /// <summary>
        /// Makes the training plans of the player and the troop.
        /// </summary>
        [SerializeField] private TrainingPlanFactory plansFactory;

        #endregion

        /// <summary>
        /// Specialization configurations
        /// </summary>
        [SerializeField] private SpecializationConfiguration specializationSettings;

        /// <summary>
        /// Chores score settings
        /// </summary>
        [SerializeField] private ChoresConfiguration choresValuesSettings;

        /// <summary>
        /// Education configurations
        /// </summary>
        [SerializeField] private EducationConfiguration educationSettings;

        /// <summary>
        /// Settings of troop training coefficient based on the talent nurturing quality score
        /// </summary>
        [SerializeField, Tooltip("The configuration of the Troop Training coefficient based on the Talent Nurturing Quality Score")]
        private NurturingCoefficientConfiguration nurturingCoefficientSettings;

        /// <summary>
        /// Settings for stress calculation
        /// </summary>
        [SerializeField] private StressConfiguration stressSettings;

        /// <summary>
        /// Casual for the centurion's rank privileges
        /// </summary>
        [SerializeField] private RankPrivilegeSet centurionRankPrivileges;

        /// <summary>
        /// Settings for principalises' upgrade progression
        /// </summary>
        [SerializeField] private ImprovementProgressionConfiguration principalisImprovementProgressionSettings;

        /// <summary>
        /// Attribute decline settings
        /// </summary>
        [SerializeField] private AbilitiesDeclinerFactory abilitiesDeclinerFactory;
        #region Accessors

        /// <summary>
        /// Provides access to the centurion people.
        /// </summary>
        [SerializeField, Header("Accessor")] private EntityAccessor entityAccessor;

        #endregion

        #region Saved State

        /// <summary>
        /// Instance of stress calculator
        /// </summary>
        [NonSerialized] private StressCalculator stressCalculator;

        /// <summary>
        /// Instance of abilities decliner for the century
        /// </summary>
        [NonSerialized] private AbilitiesDecliner abilitiesDecliner;
        #endregion CurrentDatas
        
        /// <summary>
        /// Builds the leader's manager. The stress calculator is passed in so player and troop can
        /// be given the same instance.
        /// </summary>
        public PlayerTrainingManager MakeManagerPlayer(StressCalculator stressCalculator)
        {
            TrainingPlanPlayer trainingPlanPlayer = plansFactory.MakeTrainingPlanLeader();
            // Skill and efficiency of chores start from the same range and initial value but are
            // separate scores.
            RangedScore choresSkillScore = new RangedScore(choresValuesSettings.Range, choresValuesSettings.Initial);
            RangedScore playerEfficiencyOfChores = new RangedScore(choresValuesSettings.Range, choresValuesSettings.Initial);
            var playerAttributes = entityAccessor.GetPlayerAccessor().GetAttributesLevelable();

            var educationTracker = new EducationTracker(educationSettings, playerAttributes);

            return new PlayerTrainingManager(
                trainingPlanPlayer, 
                entityAccessor.GetPlayerAccessor(), 
                choresSkillScore,
                playerEfficiencyOfChores,
                educationTracker, 
                centurionRankPrivileges, 
                stressCalculator,
                GetAbilitiesDecliner()
            );
        }

        /// <summary>
        /// Builds the troop manager; the leader's slots feed the troop plan and the leader's
        /// nurturing quality scales troop training.
        /// </summary>
        public TroopTrainingManager MakeManagerTroop(StressCalculator stressCalculator, TrainingSlotsPile leaderTrainingSlots, RangedScore nurturingQuality)
        {
            TrainingPlanTroop trainingPlanTroop = plansFactory.MakeTrainingPlanTroop(leaderTrainingSlots);
            // The same settings object fills both constructor arguments.
            SpecializationRefinement specializationRefinement = new SpecializationRefinement(specializationSettings, specializationSettings);
            RangedScore choresSkillScore = new RangedScore(choresValuesSettings.Range, choresValuesSettings.Initial);

            var principalisProgressionCalculator = new ImprovementProgressionCalculator(principalisImprovementProgressionSettings);

            var nurturingCalculator = new NurturingTroopTrainingCalculator(nurturingQuality, nurturingCoefficientSettings);

            return new TroopTrainingManager(
                trainingPlanTroop,
                specializationRefinement,
                entityAccessor.GetCenturyAccessor(),
                choresSkillScore,
                stressCalculator,
                nurturingCalculator,
                GetAbilitiesDecliner(),
                principalisProgressionCalculator
            );
        }

        /// <summary>
        /// Make the stress calculator related to the player
        /// </summary>
        /// <returns></returns>
        public StressCalculator MakeStressCalculator()
        {
            // Reads the centurion's attributes when called, so the player must exist before this
            // runs.
            var centurionAttributes = entityAccessor.GetPlayerAccessor().GetCharacter().Attributes;
            return new StressCalculator(stressSettings, centurionAttributes);
        }

        /// <summary>
        /// Made once on first use and reused; the field is not serialized, so a reloaded asset
        /// makes a new one.
        /// </summary>
        private AbilitiesDecliner GetAbilitiesDecliner()
        {
            if (abilitiesDecliner == null)
            {
                abilitiesDecliner = abilitiesDeclinerFactory.MakeAbilitiesDecliner();
            }

            return abilitiesDecliner;
        }

        /// <summary>
        /// OnValidate from unity.
        /// </summary>
        private void OnValidate()
        {}
    }
}
