/*
 * Read-only access to the three armor damage protection tuning values.
 */
namespace Vellezo.Cent.Items.Armors.General
{
    public interface IArmorProtectionConfiguration
    {
        int DamageProtectionReduction { get; }
        int DamageProtectionStepIncrease { get; }
        int MinDamageProtection { get; }
    }
}
