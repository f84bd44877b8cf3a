/*
 * Read-only rotation settings: an integer fatigue level threshold, a float percentage of the
 * current level and an integer cooldown.
 */
namespace Vellezo.Cent.Combat.Formation.AI.Conducts
{
    public interface IRotateConduct
    {
        int FatigueLevelThreshold { get; }
        float PercentageCurrentLevel { get; }
        int Cooldown { get; }
    }
}
