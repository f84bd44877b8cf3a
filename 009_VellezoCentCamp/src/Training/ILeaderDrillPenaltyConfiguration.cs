/*
 * Holds a float penalty per extra slot and an integer reduction span for leader drill.
 */
namespace Vellezo.Cent.Camp.Training {
    public interface ILeaderDrillPenaltyConfiguration {
        float PenaltyPerExtraSlot { get; }

        int ReductionByIntSpan { get; }
    }
}
