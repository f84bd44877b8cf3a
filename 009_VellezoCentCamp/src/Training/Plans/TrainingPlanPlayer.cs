using Vellezo.Cent.Characters.Attributes;

namespace Vellezo.Cent.Camp.Training.Plans
{
    /// <summary>
    /// The leader's plan: the shared trainings plus the chores, education, hardship and the
    /// discipline that comes with the workload.
    /// </summary>
    public class TrainingPlanPlayer : TrainingPlanBase
    {
        public TrainingPlanPlayer(TrainingSlotsPile trainingSlots, TrainingFactory trainingFactory, IAttributeSet leaderAttributes)
            : base(trainingSlots, trainingFactory)
        {
            Administration = trainingFactory.MakeAdministration(leaderAttributes);
            Nurturing = trainingFactory.MakeNurturing(leaderAttributes);
            Education = trainingFactory.MakeEducation();
            Hardship = trainingFactory.MakeHardship();
            AutoDiscipline = trainingFactory.MakeAutoDiscipline();
        }

        public ChoreTraining Administration { get; }
        public ChoreTraining Nurturing { get; }
        public EducationTraining Education { get; }
        public HardshipTraining Hardship { get; }
        public WorkloadBasedTraining AutoDiscipline { get; }
    }
}
