/*
 * Extends the selection model for the player trainee with administration and nurturing selections,
 * education and hardship toggles, and troop drill efficiency. Its two extra selections draw on the
 * plan's slot pile like the base ones. Every intensity change, from a base or an extra selection,
 * runs the override that refreshes all nine selections, then raises the troop drill efficiency
 * event and checks education against the slots again. Name, stress, fatigue and rank come from the
 * player accessor, while efficiency, stress consequence and privilege come from the player
 * training manager.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Privileges;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.Camp.Training.Plans;
using Vellezo.Cent.Camp.Training.Stress;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.General;
using System;
namespace Vellezo.Cent.Camp.Training
{
    public class TrainingSelectionModelPlayer : TrainingSelectionModel
    {
        private PlayerTrainingManager trainingManager;
        private DrillTraining troopDrill;
        private SingleTrainingSelection selectionAdministration;
        private SingleTrainingSelection selectionNurturing;
        private PlayerAccessor playerAccessor;

        public event EventHandler EducationChanged;
        public event EventHandler HardshipChanged;
        public event EventHandler TroopDrillEfficiencyChanged;
        public event EventHandler<bool> EducationUsabilityChanged;
        public event EventHandler<bool> EducationReductionChanged;

        /// <summary>
        /// The two extra selections take their slot pile from the manager's plan, the same property
        /// the base constructor reads.
        /// </summary>
        public TrainingSelectionModelPlayer(
            PlayerTrainingManager trainingManager,
            DrillTraining troopDrill,
            IntensityAvailability intensityChecker,
            IStressConfiguration stressSettings,
            PlayerAccessor playerAccessor)
            : base(trainingManager.TrainingPlan, intensityChecker, stressSettings)
        {
            this.playerAccessor = playerAccessor;
            this.trainingManager = trainingManager;
            this.troopDrill = troopDrill;
            TrainingPlanPlayer plan = trainingManager.TrainingPlan;
            TrainingSlotsPile trainingSlots = plan.TrainingSlots;
            selectionAdministration = new SingleTrainingSelection(plan.Administration, trainingSlots, intensityChecker);
            selectionNurturing = new SingleTrainingSelection(plan.Nurturing, trainingSlots, intensityChecker);

            // Subscribed to the virtual handler, so the override below runs for these selections
            // just as it does for the base ones.
            selectionAdministration.IntensityIncreased += OnIntensityChanged;
            selectionNurturing.IntensityIncreased += OnIntensityChanged;

            selectionAdministration.IntensityDecreased += OnIntensityChanged;
            selectionNurturing.IntensityDecreased += OnIntensityChanged;
        }

        public SingleTrainingSelection SelectionAdministration
        {
            get { return selectionAdministration; }
        }

        public SingleTrainingSelection SelectionNurturing
        {
            get { return selectionNurturing; }
        }

        /// <summary>
        /// Setting the value raises EducationChanged before validating, so the usability and
        /// reduction events follow the change event.
        /// </summary>
        public bool IsEducationActive
        {
            get
            {
                return trainingManager.TrainingPlan.Education.IsActive;
            }
            set
            {
                trainingManager.TrainingPlan.Education.IsActive = value;
                EducationChanged?.Invoke(this, null);
                OnEducationValidate();
            }
        }

        /// <summary>
        /// Unlike education, toggling hardship raises only HardshipChanged and runs no validation.
        /// </summary>
        public bool IsHardshipActive
        {
            get { return trainingManager.TrainingPlan.Hardship.IsActive; }
            set
            {
                trainingManager.TrainingPlan.Hardship.IsActive = value;
                HardshipChanged?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Computed from the drill training on every read; nothing is cached here.
        /// </summary>
        public float TroopDrillEfficiencyByLeader
        {
            get { return troopDrill.EfficiencyByBusyLeader(); }
        }

        /// <summary>
        /// Reduction is sent as false whenever education is unusable, so a view never gets a
        /// reduced-but-unusable state; for example, usable false and reduced true sends false and
        /// false.
        /// </summary>
        public void OnEducationValidate()
        {
            TrainingPlanPlayer plan = trainingManager.TrainingPlan;
            bool usable = plan.Education.IsUsable(plan.TrainingSlots);
            bool reduced = plan.Education.IsReduced(plan.TrainingSlots);
            EducationUsabilityChanged?.Invoke(this, usable);
            EducationReductionChanged?.Invoke(this, reduced && usable);
        }

        /// <summary>
        /// Public so other code can signal a drill efficiency change; the override below also calls
        /// it after each intensity change.
        /// </summary>
        public void OnTroopDrillEfficiencyChange()
        {
            TroopDrillEfficiencyChanged?.Invoke(this, null);
        }

        public override string GetTraineeName()
        {
            return playerAccessor.GetName();
        }

        public override int GetTraineeStress()
        {
            return playerAccessor.GetStressTracker().CurrentStress;
        }

        public override Fatigue GetTraineeFatigue()
        {
            return playerAccessor.GetCharacter().NonAbilityStats.Fatigue;
        }

        public override float GetTrainingEfficiency()
        {
            return trainingManager.GetStressTrainingEfficiency();
        }

        public override StressConsequence GetStressConsequence()
        {
            return trainingManager.GetStressConsequence();
        }

        public string GetRankName()
        {
            return playerAccessor.GetRank().RankName;
        }

        public RankPrivilege GetRankPrivilege()
        {
            return trainingManager.GetCurrentPrivilege();
        }

        /// <summary>
        /// Builds a new overview on each call.
        /// </summary>
        public PlayerOverview GetPlayerOverview()
        {
            return new PlayerOverview(playerAccessor);
        }

        /// <summary>
        /// Runs in this order: the base refresh of the seven shared selections, then the two player
        /// selections, then drill efficiency and education. Education comes last because spending
        /// slots can change whether it is usable.
        /// </summary>
        protected override void OnIntensityChanged(object sender, EventArgs e)
        {
            base.OnIntensityChanged(sender, e);

            selectionAdministration.OnIncrementabilityChanged();
            selectionNurturing.OnIncrementabilityChanged();

            selectionAdministration.OnDecrementabilityChanged();
            selectionNurturing.OnDecrementabilityChanged();

            OnTroopDrillEfficiencyChange();
            OnEducationValidate();
        }
    }
}
