namespace Vellezo.Cent.Camp.Training.Progress {
    /// <summary>
    /// The bounds of the intensity levels and the lookup of each level.
    /// </summary>
    public interface IIntensityConfiguration {
        int MinLevel { get; }

        int MaxLevel { get; }

        IIntensity GetIntensity( int level );
    }
}
