namespace Vellezo.Cent.Camp.Training.Plans
{
    /// <summary>
    /// The troop's plan: the shared trainings plus drill and other duties.
    /// </summary>
    public class TrainingPlanTroop : TrainingPlanBase
    {
        public TrainingPlanTroop(TrainingSlotsPile trainingSlots, TrainingFactory trainingFactory, DrillLeader drillLeader)
            : base(trainingSlots, trainingFactory)
        {
            Drill = trainingFactory.MakeDrill(drillLeader);
            OtherDuties = trainingFactory.MakeOtherDuties();
        }

        public DrillTraining Drill { get; }
        public ChoreTrainingOtherDuties OtherDuties { get; }
    }
}
