/*
 * Extends the selection model for a century with drill and other-duties selections, an artillery
 * toggle on the drill plan, and nurturing figures. Like the base selections, the two extra ones
 * draw on the plan's slot pile and feed the virtual intensity handler. That handler's override
 * refreshes them after the base seven, then reports whether the manager sees any ignored
 * specialization. Trainee details come from the century accessor, and nurturing efficiency is
 * computed from a stored score and coefficient settings.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.Camp.Training.Stress;
using Vellezo.Cent.Camp.Training.Plans;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.General;
using System;
namespace Vellezo.Cent.Camp.Training
{
    public class TrainingSelectionModelTroop : TrainingSelectionModel
    {
        private TroopTrainingManager trainingManager;
        private SingleTrainingSelection selectionDrill;
        private SingleTrainingSelection selectionOtherDuties;
        /// <summary>
        /// Stored as given; its score is read whenever the score or the efficiency is asked for.
        /// </summary>
        private RangedScore nurturingQuality;
        private INurturingCoefficientConfiguration nurturingEfficiencySettings;
        private CenturyAccessor centuryAccessor;

        /// <summary>
        /// The argument is the manager's AnyIgnoredSpecialization result, sent after every
        /// intensity change.
        /// </summary>
        public event EventHandler<bool> AnyIgnoreSpecializationChanged;
        public event EventHandler ArtilleryChanged;

        public TrainingSelectionModelTroop(
            TroopTrainingManager trainingManager,
            IntensityAvailability intensityChecker,
            RangedScore nurturingQuality,
            INurturingCoefficientConfiguration nurturingEfficiencySettings,
            IStressConfiguration stressSettings, CenturyAccessor centuryAccessor)
            : base(trainingManager.TrainingPlan, intensityChecker, stressSettings)
        {
            this.centuryAccessor = centuryAccessor;
            this.trainingManager = trainingManager;
            this.nurturingQuality = nurturingQuality;
            this.nurturingEfficiencySettings = nurturingEfficiencySettings;
            TrainingPlanTroop plan = trainingManager.TrainingPlan;
            TrainingSlotsPile trainingSlots = plan.TrainingSlots;
            selectionDrill = new SingleTrainingSelection(plan.Drill, trainingSlots, intensityChecker);
            selectionOtherDuties = new SingleTrainingSelection(plan.OtherDuties, trainingSlots, intensityChecker);

            selectionDrill.IntensityIncreased += OnIntensityChanged;
            selectionOtherDuties.IntensityIncreased += OnIntensityChanged;

            selectionDrill.IntensityDecreased += OnIntensityChanged;
            selectionOtherDuties.IntensityDecreased += OnIntensityChanged;
        }

        public SingleTrainingSelection SelectionDrill
        {
            get { return selectionDrill; }
        }

        public SingleTrainingSelection SelectionOtherDuties
        {
            get { return selectionOtherDuties; }
        }

        /// <summary>
        /// Setting the value writes to the drill plan and raises ArtilleryChanged only; it does not
        /// run the intensity refresh.
        /// </summary>
        public bool IsArtilleryActive
        {
            get
            {
                return trainingManager.TrainingPlan.Drill.IsArtilleryActive;
            }
            set
            {
                trainingManager.TrainingPlan.Drill.IsArtilleryActive = value;
                ArtilleryChanged?.Invoke(this, null);
            }
        }

        public override string GetTraineeName()
        {
            return centuryAccessor.GetNameShort();
        }

        public override int GetTraineeStress()
        {
            return centuryAccessor.GetStressTracker().CurrentStress;
        }

        /// <summary>
        /// Here fatigue comes from the century's unit, while the player model reads it from the
        /// character's non-ability stats.
        /// </summary>
        public override Fatigue GetTraineeFatigue()
        {
            return centuryAccessor.GetUnit().Fatigue;
        }

        public override float GetTrainingEfficiency()
        {
            return trainingManager.GetStressTrainingEfficiency();
        }

        public override StressConsequence GetStressConsequence()
        {
            return trainingManager.GetStressConsequence();
        }

        public CenturyOverview GetCenturyOverview()
        {
            return new CenturyOverview(centuryAccessor);
        }

        /// <summary>
        /// Raised every time with the current result, not only when that result flips.
        /// </summary>
        public void OnAnyIgnoreSpecializationChanged()
        {
            AnyIgnoreSpecializationChanged?.Invoke(this, trainingManager.AnyIgnoredSpecialization());
        }

        public int GetNurturingScore()
        {
            return nurturingQuality.Score;
        }

        /// <summary>
        /// Builds a new calculator on every call from the stored score and settings, so nothing is
        /// cached between calls.
        /// </summary>
        public float GetNurturingEfficiency()
        {
            NurturingTroopTrainingCalculator calculator =
                new NurturingTroopTrainingCalculator(nurturingQuality, nurturingEfficiencySettings);
            return calculator.TrainingEfficiency();
        }

        /// <summary>
        /// Runs after every intensity change of any of the nine selections: the base refresh first,
        /// then drill and other duties, then the specialization report.
        /// </summary>
        protected override void OnIntensityChanged(object sender, EventArgs e)
        {
            base.OnIntensityChanged(sender, e);

            selectionDrill.OnIncrementabilityChanged();
            selectionOtherDuties.OnIncrementabilityChanged();

            selectionDrill.OnDecrementabilityChanged();
            selectionOtherDuties.OnDecrementabilityChanged();

            OnAnyIgnoreSpecializationChanged();
        }
    }
}
