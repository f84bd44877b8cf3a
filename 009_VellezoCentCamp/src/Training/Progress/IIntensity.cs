namespace Vellezo.Cent.Camp.Training.Progress {
    /// <summary>
    /// One intensity level and the slots it costs from the level below.
    /// </summary>
    public interface IIntensity {
        int Level { get; }

        int Cost { get; }
    }
}
