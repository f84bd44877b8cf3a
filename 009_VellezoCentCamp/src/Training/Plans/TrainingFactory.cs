/*
 * Asset that links each training class to its serialized progress tables and builds a new instance
 * on each request. Every training made with an intensity starts at intensitySettings.MinLevel,
 * while workload-based, education and hardship trainings are made without one. All physical
 * trainings share one Endurance table, and administration and nurturing get a decay alterator
 * built from the leader's attributes. Some drill, duty and skill tables are also handed to a
 * retroactive progress object, so editing one of those assets affects both live training and
 * replayed training.
 */
using Vellezo.Cent.Camp.Training.Progress;
using Vellezo.Cent.Camp.Training.Retroactive;
using Vellezo.Cent.Characters.Attributes;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Plans
{
    /// <summary>
    /// Makes each training from its progress assets, at the lowest intensity.
    /// </summary>
    public class TrainingFactory : ScriptableObject
    {
        /// <summary>
        /// Only MinLevel is read, as the starting intensity.
        /// </summary>
        [SerializeField] private IntensityConfiguration intensitySettings;

        [Header("Skills")]
        [SerializeField] private TrainingProgress swordProgress;
        [SerializeField] private TrainingProgress shieldProgress;
        [SerializeField] private TrainingProgress javelinProgress;

        [Header("Physical")]
        [SerializeField] private TrainingProgress strengthProgress;
        [SerializeField] private TrainingProgress constitutionProgress;
        [SerializeField] private TrainingProgress quicknessProgress;
        [SerializeField] private TrainingProgress coordinationProgress;
        /// <summary>
        /// Passed as the second table to all four physical trainings.
        /// </summary>
        [SerializeField, Tooltip("Endurance given by each physical training")]
        private TrainingProgress physicalEnduranceProgress;

        [Header("Workload")]
        [SerializeField, Tooltip("Endurance by workload, listed by workload as the stress tiers are")]
        private TrainingProgress workloadEnduranceProgress;
        /// <summary>
        /// Both workload tables are read with a training slots pile through ByWorkloadTraining, not
        /// by intensity.
        /// </summary>
        [SerializeField, Tooltip("The leader's Discipline by workload, listed by workload as the stress tiers are")]
        private TrainingProgress workloadDisciplineProgress;

        [Header("Chores")]
        [SerializeField] private ChoreProgress administrationProgress;
        [SerializeField] private ChoreProgress nurturingProgress;
        [SerializeField] private ChoreProgress otherDutiesProgress;
        /// <summary>
        /// Only StatsDivisor is read, and administration and nurturing get the same divisor.
        /// </summary>
        [SerializeField] private ChoreDecayDamperConfiguration choreDecayDamper;
        /// <summary>
        /// Gives other duties their Discipline gain, and is also replayed by
        /// MakeRetroTrainingProgress.
        /// </summary>
        [SerializeField] private TrainingProgress dutiesDisciplineProgress;
        [SerializeField] private TrainingProgress dutiesEngineeringProgress;

        [Header("Drill")]
        [SerializeField] private TrainingProgress drillDisciplineProgress;
        [SerializeField] private TrainingProgress drillEnduranceProgress;
        /// <summary>
        /// Artillery progress goes into the drill's progress set, while its penalty and the leader
        /// penalty go into the penalty set.
        /// </summary>
        [SerializeField] private ArtilleryProgress artilleryProgress;
        [SerializeField] private ArtilleryPenaltyConfiguration artilleryPenaltySettings;
        [SerializeField] private LeaderDrillPenaltyConfiguration leaderPenaltySettings;

        [Header("Leader")]
        [SerializeField] private EducationProgress educationProgress;
        [SerializeField] private HardshipProgress hardshipProgress;

        /// <summary>
        /// Read on each Make call, so a new MinLevel applies only to trainings made afterwards;
        /// SimpleTraining and PhysicalTraining copy it into their own field.
        /// </summary>
        private int InitialIntensity => intensitySettings.MinLevel;

        /// <summary>
        /// Each call returns a new instance; trainings made by one factory share only the progress
        /// asset.
        /// </summary>
        public SimpleTraining MakeSword() => new SimpleTraining(InitialIntensity, swordProgress);
        public SimpleTraining MakeShield() => new SimpleTraining(InitialIntensity, shieldProgress);
        public SimpleTraining MakeJavelin() => new SimpleTraining(InitialIntensity, javelinProgress);

        /// <summary>
        /// At intensity i, each physical training gives its own table's GetProgress(i) and
        /// physicalEnduranceProgress.GetProgress(i), so any two at the same intensity give the same
        /// Endurance gain.
        /// </summary>
        public PhysicalTraining MakeStrength() => new PhysicalTraining(InitialIntensity, strengthProgress, physicalEnduranceProgress);
        public PhysicalTraining MakeConstitution() => new PhysicalTraining(InitialIntensity, constitutionProgress, physicalEnduranceProgress);
        public PhysicalTraining MakeQuickness() => new PhysicalTraining(InitialIntensity, quicknessProgress, physicalEnduranceProgress);
        public PhysicalTraining MakeCoordination() => new PhysicalTraining(InitialIntensity, coordinationProgress, physicalEnduranceProgress);

        /// <summary>
        /// No intensity is given here: WorkloadBasedCache gets the gain from the slots pile.
        /// </summary>
        public WorkloadBasedTraining MakeWorkloadEndurance() => new WorkloadBasedTraining(workloadEnduranceProgress);
        public WorkloadBasedTraining MakeAutoDiscipline() => new WorkloadBasedTraining(workloadDisciplineProgress);

        /// <summary>
        /// Both start switched off, because isActive keeps its default of false and neither
        /// constructor sets it.
        /// </summary>
        public EducationTraining MakeEducation() => new EducationTraining(educationProgress);
        public HardshipTraining MakeHardship() => new HardshipTraining(hardshipProgress);

        /// <summary>
        /// The leader's Intellect damps the decay of administration.
        /// </summary>
        public ChoreTraining MakeAdministration(IAttributeSet leaderAttributes)
        {
            var administration = new ChoreTraining(InitialIntensity, administrationProgress);
            // The leader's attribute set is handed to the alterator together with the damper's
            // divisor, so the caller must pass the leader's attributes, not the trainee's.
            administration.SetDecayAlterator(new ValueAlteratorAdministration(leaderAttributes, choreDecayDamper.StatsDivisor));
            return administration;
        }

        /// <summary>
        /// The leader's Intellect and Awareness damp the decay of nurturing.
        /// </summary>
        public ChoreTraining MakeNurturing(IAttributeSet leaderAttributes)
        {
            var nurturing = new ChoreTraining(InitialIntensity, nurturingProgress);
            nurturing.SetDecayAlterator(new ValueAlteratorNurturing(leaderAttributes, choreDecayDamper.StatsDivisor));
            return nurturing;
        }

        public ChoreTrainingOtherDuties MakeOtherDuties()
        {
            // The chore table comes first, then the separate Discipline and Engineering tables;
            // OtherDutiesCache reads its discipline gain once per turn.
            return new ChoreTrainingOtherDuties(InitialIntensity, otherDutiesProgress, dutiesDisciplineProgress, dutiesEngineeringProgress);
        }

        public DrillTraining MakeDrill(DrillLeader drillLeader)
        {
            // drillLeader is passed straight through, and the progress and penalty tables are
            // grouped into two sets rather than passed one by one.
            return new DrillTraining(InitialIntensity, false, drillLeader,
                                     new DrillProgressSet(drillDisciplineProgress, drillEnduranceProgress, artilleryProgress),
                                     new DrillPenaltySet(artilleryPenaltySettings, leaderPenaltySettings));
        }

        /// <summary>
        /// The troop's progress tables, replayed for a person generated into the century.
        /// </summary>
        public RetroTrainingProgress MakeRetroTrainingProgress()
        {
            // The tables go in by position: drill discipline, duties discipline, then javelin,
            // shield and sword, so reordering them would swap which table feeds which gain.
            return new RetroTrainingProgress(drillDisciplineProgress, dutiesDisciplineProgress, javelinProgress, shieldProgress, swordProgress);
        }

        private void OnValidate()
        {
        }
    }
}
