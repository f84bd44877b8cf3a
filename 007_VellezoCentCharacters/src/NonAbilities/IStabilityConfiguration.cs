/*
 * Tunes stability: its normal value, per-turn decrement and increment, distances that double or
 * triple the rate, and modifiers.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
    public interface IStabilityConfiguration
    {
        int NormalStability { get; }
        int TurnDecrement { get; }
        int TurnIncrement { get; }
        int DoubleRateDistance { get; }
        int TripleRateDistance { get; }
        IStabilityModifierSet Modifiers { get; }
    }
}
