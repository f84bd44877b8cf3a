/*
 * Settings for how many individual conflicts arise: a MinMaxInt base interval, a cap, a high-risk
 * commitment level, min and max danger-front multipliers, an excess advantage increment range,
 * imbalance increment values and a reduction.
 */
using Vellezo.Cent.Common.General;
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    public interface IIndividualConflictsAmountConfiguration
    {
        MinMaxInt BaseInterval { get; }
        int Cap { [UsedImplicitly] get; }
        int CommitmentLevelHighRisk { get; }
        int DangerFrontMultiplierMax { get; }
        int DangerFrontMultiplierMin { get; }
        MinMaxInt ExcessAdvantageIncrement { get; }
        int ImbalanceAmountPerIncrement { get; }
        [UsedImplicitly] int ImbalanceBaseIncrementMin { get; }
        [UsedImplicitly] int Reduction { get; }
    }
}
