namespace Vellezo.Cent.Camp.Training.Progress {
    /// <summary>
    /// Per-turn decay of a chore score and the step gained for each intensity point.
    /// </summary>
    public interface IChoreProgress {
        int Decay { get; }

        int Step { get; }
    }
}
