namespace Vellezo.Cent.Camp.Training.Progress {
    /// <summary>
    /// XP granted by a training at a given intensity.
    /// </summary>
    public interface ITrainingProgress {
        int GetProgress( int intensity );
    }
}
