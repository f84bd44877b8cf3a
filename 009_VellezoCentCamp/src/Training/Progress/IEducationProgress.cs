namespace Vellezo.Cent.Camp.Training.Progress {
    /// <summary>
    /// Education progress, its divisor on a full schedule and the penalty for going without it.
    /// </summary>
    public interface IEducationProgress {
        int MentalProgress { get; }

        int HumanitasProgress { get; }

        int FullScheduleDivisor { get; }

        int NoEducationHumanitas { get; }

        int NoEducationTurns { get; }
    }
}
