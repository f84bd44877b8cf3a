namespace Vellezo.Cent.Camp.Training.Progress {
    /// <summary>
    /// Progress granted by each turn of shared hardships.
    /// </summary>
    public interface IHardshipProgress {
        int TroopOpinionProgress { get; }

        int DisciplineProgress { get; }

        int EnduranceProgress { get; }
    }
}
