/*
 * Damage, reach, accuracy and related combat parameters for a natural weapon. Unlike IWeaponData,
 * it adds BashModifier and has no basic item data, quality or skill type.
 */
namespace Vellezo.Cent.Items.Weapons.Natural
{
    public interface INaturalWeaponParameterSet
    {
        int DamageMax { get; }
        int DamageMin { get; }
        int StanceDamageMax { get; }
        int StanceDamageMin { get; }
        int StrengthDivisor { get; }
        int AntiArmor { get; }
        int Reach { get; }
        int Accuracy { get; }
        int SoftSpotModifier { get; }
        int BashModifier { get; }
    }
}
