namespace Vellezo.Cent.Training {
    /// <summary>
    /// The training slots of a trainee, split into mandatory, optional and extra.
    /// </summary>
    public interface ITrainingSlotsConfiguration {
        /// <summary>
        /// All the training slots.
        /// </summary>
        int Total { get; }

        /// <summary>
        /// The slots that must be used before a turn can pass.
        /// </summary>
        int Mandatory { get; }

        /// <summary>
        /// The slots that can be spared.
        /// </summary>
        int Optional { get; }

        /// <summary>
        /// The slots that produce Stress if used.
        /// </summary>
        int Extra { get; }
    }
}
