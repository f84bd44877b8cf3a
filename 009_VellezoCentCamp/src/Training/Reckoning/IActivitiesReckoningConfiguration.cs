namespace Vellezo.Cent.Camp.Training.Reckoning {
    /// <summary>
    /// Divisors turning a positive or negative activity score into an opinion change.
    /// </summary>
    public interface IActivitiesReckoningConfiguration {
        int ScoreDivisorPositive { get; }

        int ScoreDivisorNegative { get; }
    }
}
