using Vellezo.Cent.Camp.Training.Progress;

namespace Vellezo.Cent.Camp.Training.Plans
{
    /// <summary>
    /// A physical attribute training: XP to its own attribute and to Endurance, both read at the
    /// current intensity.
    /// </summary>
    public class PhysicalTraining : IIntensitySettableTraining
    {
        int intensity;
        readonly ITrainingProgress mainAttributeProgress;
        readonly ITrainingProgress enduranceProgress;

        public PhysicalTraining(int initIntensity, ITrainingProgress mainAttributeProgress, ITrainingProgress enduranceProgress)
        {
            intensity = initIntensity;
            this.mainAttributeProgress = mainAttributeProgress;
            this.enduranceProgress = enduranceProgress;
        }

        public int Intensity { get => intensity; set => intensity = value; }

        public int MainAttributeTraining()
        {
            return mainAttributeProgress.GetProgress(intensity);
        }

        public int EnduranceTraining()
        {
            return enduranceProgress.GetProgress(intensity);
        }
    }
}
