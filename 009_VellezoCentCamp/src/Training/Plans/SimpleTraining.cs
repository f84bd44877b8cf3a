using Vellezo.Cent.Camp.Training.Progress;

namespace Vellezo.Cent.Camp.Training.Plans
{
    /// <summary>
    /// A training that gives the XP its progress table lists for the current intensity.
    /// </summary>
    public class SimpleTraining : IIntensitySettableTraining
    {
        int intensity;
        readonly ITrainingProgress progress;

        public SimpleTraining(int initIntensity, ITrainingProgress progress)
        {
            intensity = initIntensity;
            this.progress = progress;
        }

        public int Intensity { get => intensity; set => intensity = value; }

        public int Training()
        {
            return progress.GetProgress(intensity);
        }
    }
}
