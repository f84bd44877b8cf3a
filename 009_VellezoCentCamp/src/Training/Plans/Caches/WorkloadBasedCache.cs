namespace Vellezo.Cent.Camp.Training.Plans.Caches
{
    /// <summary>
    /// A workload-based training's raw gain for the slots in use, read once per turn.
    /// </summary>
    public class WorkloadBasedCache
    {
        public WorkloadBasedCache(WorkloadBasedTraining training, TrainingSlotsPile trainingSlots)
        {
            Training = training.ByWorkloadTraining(trainingSlots);
        }

        public int Training { get; }
    }
}
