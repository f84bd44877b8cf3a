/*
 * Extends chore training with discipline and engineering gains. Each gain is looked up in its own
 * progress table using the intensity currently set on the base class, so changing Intensity
 * changes both results on the next call.
 */
using Vellezo.Cent.Camp.Training.Progress;

namespace Vellezo.Cent.Camp.Training.Plans
{
    public class ChoreTrainingOtherDuties : ChoreTraining
    {
        ITrainingProgress disciplineProgress;
        ITrainingProgress engineeringProgress;

        public ChoreTrainingOtherDuties(
            int initIntensity,
            IChoreProgress choreProgress,
            ITrainingProgress disciplineProgress,
            ITrainingProgress engineeringProgress) : base(initIntensity, choreProgress)
        {
            this.disciplineProgress = disciplineProgress;
            this.engineeringProgress = engineeringProgress;
        }

        public int DisciplineTraining()
        {
            // When the table is a TrainingProgress, an intensity with no entry throws
            // ArgumentOutOfRangeException.
            return disciplineProgress.GetProgress(Intensity);
        }
        public int EngineeringTraining()
        {
            return engineeringProgress.GetProgress(Intensity);
        }
    }
}
