/*
 * Supplies the float maximum drill penalty setting for artillery.
 */
namespace Vellezo.Cent.Camp.Training {
    public interface IArtilleryPenaltyConfiguration {
        float MaxDrillPenalty { get; }
    }
}
