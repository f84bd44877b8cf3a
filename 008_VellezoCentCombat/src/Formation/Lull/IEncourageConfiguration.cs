/*
 * Integer encourage settings: restore divisors for the group and for individuals, an opinion
 * multiplier, a lower bound divisor, a halving threshold, and boost requirement, divisor and
 * difficulty.
 */
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Lull
{
    public interface IEncourageConfiguration
    {
        int RestoreDivisor { get; }
        int RestoreDivisorIndividual { get; }
        int MultiplierOpinion { get; }
        [PublicAPI] int LowerBoundDivisor { get; }
        [PublicAPI] int HalvingThreshold { get; }
        int BoostMinimumRequirement { get; }
        int BoostDivisor { get; }
        int BoostDifficulty { get; }
    }
}
