namespace Vellezo.Cent.Camp.Training.Progress {
    /// <summary>
    /// Artillery progress per turn while artillery is active or inactive.
    /// </summary>
    public interface IArtilleryProgress {
        int ActiveProgress { get; }

        int ActivePerDrillBonus { get; }

        int InactiveProgress { get; }
    }
}
