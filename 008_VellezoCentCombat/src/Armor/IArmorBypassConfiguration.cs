/*
 * Armor bypass settings: base and unpassable difficulties, skill-point divisors and unskilled
 * levels for normal and soft-spot attempts, and weapon accuracy and reach multipliers.
 */
namespace Vellezo.Cent.Combat.Armor
{
    public interface IArmorBypassConfiguration
    {
        int BaseDifficulty { get; }

        int NormalSkillPointDivisor { get; }
        int NormalUnskilledLevel { get; }

        int SoftSpotSkillPointDivisor { get; }
        int SoftSpotUnskilledLevel { get; }

        int UnpassableDifficulty { get; }

        int WeaponAccuracyMultiplier { get; }
        int WeaponReachMultiplier { get; }
    }
}
