/*
 * Provides the tuning for soft-spot choices: a required weapon skill, weights and a bypass
 * difficulty limit.
 */
namespace Vellezo.Cent.Combat.AI.Conducts
{
    public interface ISoftSpotConduct
    {
        int ReqWeaponSkill { get; }
        int SoftSpotWeight { get; }
        float SoftSpotWeaponWeight { get; }
        float BypassDifficultyWeightReductionFactor { get; }
        int AcceptableBypassDifficulty { get; }
    }
}
