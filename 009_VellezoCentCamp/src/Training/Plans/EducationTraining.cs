using Vellezo.Cent.Camp.Training.Progress;

namespace Vellezo.Cent.Camp.Training.Plans
{
    /// <summary>
    /// Education, switched on or off: it needs spare time, so extra slots make it unusable and a
    /// full schedule divides its progress.
    /// </summary>
    public class EducationTraining
    {
        bool isActive;
        readonly IEducationProgress progress;

        public EducationTraining(IEducationProgress progress)
        {
            this.progress = progress;
        }

        public bool IsActive { get => isActive; set => isActive = value; }

        public bool IsUsable(TrainingSlotsPile trainingSlots)
        {
            return trainingSlots.UsedExtra == 0;
        }

        /// <summary>
        /// The schedule is full once no optional slot is left.
        /// </summary>
        public bool IsReduced(TrainingSlotsPile trainingSlots)
        {
            return trainingSlots.AvailableOptional == 0;
        }

        public int MindTraining(TrainingSlotsPile trainingSlots)
        {
            return ByScheduleProgress(progress.MentalProgress, trainingSlots);
        }

        public int HumanitasTraining(TrainingSlotsPile trainingSlots)
        {
            return ByScheduleProgress(progress.HumanitasProgress, trainingSlots);
        }

        /// <summary>
        /// The penalty is stored as a positive amount and returned as a loss once enough turns
        /// have passed without education; before that it is 0.
        /// </summary>
        public int NoTrainingHumanitasPenalty(int turnsWithoutTraining)
        {
            return turnsWithoutTraining >= progress.NoEducationTurns ? -progress.NoEducationHumanitas : 0;
        }

        int ByScheduleProgress(int normalProgress, TrainingSlotsPile trainingSlots)
        {
            // Integer division, as for the other divisors of progress.
            return IsReduced(trainingSlots) ? normalProgress / progress.FullScheduleDivisor : normalProgress;
        }
    }
}
