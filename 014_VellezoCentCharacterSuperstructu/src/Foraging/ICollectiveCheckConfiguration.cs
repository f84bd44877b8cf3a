/*
 * Difficulties for a collective check on Intellect and Awareness, and supplies multipliers for
 * failure and success.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public interface ICollectiveCheckConfiguration
    {
        int DifficultyIntellect { get; }
        int DifficultyAwareness { get; }
        float SuppliesMultiplierFailure { get; }
        float SuppliesMultiplierSuccess { get; }
    }
}
