/*
 * Tunes how traits change: a basic step, one for low humanitas, a valor multiplier, dampener
 * divisor and mild negative threshold.
 */
namespace Vellezo.Cent.Characters.Traits
{
    public interface ITraitInfluenceConfiguration
    {
        int BasicChange { get; }
        int BasicChangeLowHumanitas { get; }
        int ValorMultiplier { get; }
        int TraitDampenerDivisor { get; }
        int MildNegativeThreshold { get; }
    }
}
