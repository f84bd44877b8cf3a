namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    /// <summary>
    /// Display names for the four battalion stats.
    /// </summary>
    public interface IBattalionStatNameTable
    {
        string Cohesion { get; }
        string Determination { get; }
        string Front { get; }
        string Imbalance { get; }
    }
}
