namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    /// <summary>
    /// Display names for the four battalion stats.
    /// </summary>
    public partial interface IBattalionStatNameTable
    {
    }
}
