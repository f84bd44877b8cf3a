using System.Collections.Generic;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Camp.Training.Stress {
    /// <summary>
    /// Stress rules: the workload tiers, the efficiency penalty and the melee thresholds.
    /// </summary>
    public interface IStressConfiguration {
        IReadOnlyCollection<StressTier> StressTiers { get; }

        int StressPenaltyThreshold { get; }

        MinMaxInt TrainingEfficiencyReduction { get; }

        int StressReductionByIntSpan { get; }

        int MeleeHigh { get; }

        int MeleeHighest { get; }

        int StressMeleeHigh { get; }

        int StressMeleeHighest { get; }
    }
}
