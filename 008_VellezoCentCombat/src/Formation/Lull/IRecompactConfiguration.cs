/*
 * Integer recompact settings: a primary abilities divisor, multipliers for charisma, awareness and
 * opinion, a lower bound multiplier and divisor, and a secondary boost minimum and divisor.
 */
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Lull
{
    public interface IRecompactConfiguration
    {
        int PrimaryAbilitiesDivisor { get; }
        int MultiplierCharisma { get; }
        int MultiplierAwareness { get; }
        int MultiplierOpinion { get; }
        [PublicAPI] int LowerBoundMultiplier { get; }
        [PublicAPI] int LowerBoundDivisor { get; }
        int SecondaryBoostMinimum { get; }
        int SecondaryBoostDivisor { get; }
    }
}
