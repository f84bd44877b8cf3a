namespace Vellezo.Cent.Combat.UI.Speed
{
    /// <summary>
    /// Durations of the round speed depiction, already scaled by the combat speed option.
    /// </summary>
    public interface IRoundSpeedDepictionConfiguration
    {
        float AdjustedSpeedFactorChangeDuration { get; }
        float AdjustedDisappearingTime { get; }
        float AdjustedBlinkTime { get; }
        float AdjustedPauseBeforeTruncation { get; }
        float AdjustedInitialPause { get; }
        float AdjustedFinalPause { get; }
    }
}
