using Vellezo.Cent.Camp.Training.Progress;

namespace Vellezo.Cent.Camp.Training.Plans
{
    /// <summary>
    /// Sharing the troop's hardships, switched on or off: fixed discipline, endurance and troop
    /// opinion gains for each turn it is active.
    /// </summary>
    public class HardshipTraining
    {
        bool isActive;
        readonly IHardshipProgress progress;

        public HardshipTraining(IHardshipProgress progress)
        {
            this.progress = progress;
        }

        public bool IsActive { get => isActive; set => isActive = value; }

        public int DisciplineTraining()
        {
            return progress.DisciplineProgress;
        }

        public int EnduranceTraining()
        {
            return progress.EnduranceProgress;
        }

        public int TroopOpinionGain()
        {
            return progress.TroopOpinionProgress;
        }
    }
}
