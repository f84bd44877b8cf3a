namespace Vellezo.Cent.Camp.Training.Plans {
    /// <summary>
    /// A training whose intensity can be raised or lowered.
    /// </summary>
    public interface IIntensitySettableTraining {
        int Intensity { get; set; }
    }
}
