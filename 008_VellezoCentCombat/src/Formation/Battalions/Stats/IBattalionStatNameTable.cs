/*
 * Localized display names of the four battalion stats, implemented by BattalionStatNameTable.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    public partial interface IBattalionStatNameTable
    {
        string Cohesion { get; }
        string Front { get; }
        string Determination { get; }
        string Imbalance { get; }
    }
}
