/*
 * Tunes fatigue: four long-term fractions from low to worst, a level tied to the severe fraction,
 * short recovery share, endurance scaling and level cap.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
    public interface IFatigueConfiguration
    {
        float LongTermLowFraction { get; }
        float LongTermModerateFraction { get; }
        float LongTermSevereFraction { get; }
        float LongTermWorstFraction { get; }
        int LevelToSevereFraction { get; }
        float ShortRecoverPortion { get; }
        int EnduranceMultiplierPerLevel { get; }
        int MaxFatigueLevel { get; }
    }
}
