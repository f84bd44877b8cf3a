namespace Vellezo.Cent.Combat.Performance
{
    /// <summary>
    /// Performance points scored per unit of damage dealt.
    /// </summary>
    public interface IPerformanceConfiguration
    {
        int PointsPerStance { get; }
        int PointsPerHealthPercent { get; }
    }
}
