using Vellezo.Cent.Camp.Training.Progress;

namespace Vellezo.Cent.Camp.Training.Retroactive {
    /// <summary>
    /// Fallback intensity and efficiency for turns missing from a training history.
    /// </summary>
    public interface IDefaultRetroTraining {
        Intensity DefaultIntensity { get; }

        float DefaultEfficiency { get; }
    }
}
