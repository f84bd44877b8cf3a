namespace Vellezo.Cent.Camp.Training.Retroactive {
    /// <summary>
    /// Turns of training replayed as if they happened before the player took command.
    /// </summary>
    public interface IPreGameTrainingBatch {
        int Turns { get; }

        int Intensity { get; }

        float StressEfficiency { get; }

        float NurturingEfficiency { get; }
    }
}
