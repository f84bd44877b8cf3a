/*
 * Read-only imbalance settings: a limit and a normal boundary, plus integer amounts for clash
 * penalty, damage suffered, determination loss and fatigue.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    public interface IImbalanceConfiguration
    {
        int Limit { get; }
        int NormalBoundary { get; }
        int ClashPenalty { get; }
        int DamageSuffered { get; }
        int DeterminationLoss { get; }
        int FatigueIncrement { get; }
    }
}
