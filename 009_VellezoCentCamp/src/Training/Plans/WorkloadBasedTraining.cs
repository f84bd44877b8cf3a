using Vellezo.Cent.Camp.Training.Progress;

namespace Vellezo.Cent.Camp.Training.Plans
{
    /// <summary>
    /// A training that comes from the workload alone, with no intensity of its own.
    /// </summary>
    public class WorkloadBasedTraining
    {
        readonly ITrainingProgress progress;

        public WorkloadBasedTraining(ITrainingProgress progress)
        {
            this.progress = progress;
        }

        /// <summary>
        /// The workload is the one the stress tiers are keyed by: extra slots used minus optional
        /// slots left, so a normal full schedule is 0. Its progress is read like an intensity.
        /// </summary>
        public int ByWorkloadTraining(TrainingSlotsPile trainingSlots)
        {
            return progress.GetProgress(trainingSlots.UsedExtra - trainingSlots.AvailableOptional);
        }
    }
}
