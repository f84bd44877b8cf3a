/*
 * A weapon item: the IItem contract plus accuracy, soft spot modifier, anti-armor, damage and
 * stance damage ranges, quality, reach, skill type and formation efficacy. IsReal has no
 * counterpart in IWeaponData. Clone returns another IWeapon.
 */
namespace Vellezo.Cent.Items.Weapons
{
    using Vellezo.Cent.Items.Weapons.Formation;

    public interface IWeapon : IItem
    {
        int Accuracy { get; }
        int SoftSpotModifier { get; }
        int AntiArmor { get; }
        int CraftingQuality { get; }
        bool IsReal { get; }
        int MaterialQuality { get; }
        int DamageMax { get; }
        int DamageMin { get; }
        int StanceDamageMin { get; }
        int StanceDamageMax { get; }
        int StrengthDivisor { get; }
        int Reach { get; }
        IFormationEfficacy FormationValues { get; }
        WeaponSkillType SkillType { get; }

        IWeapon Clone();
    }
}
