/*
 * Template data for weapons, which IItemFactory.MakeWeapon turns into an IWeapon. It holds the
 * same combat stats plus BasicData, and gives formation values as the concrete FormationEfficacy
 * type.
 */
namespace Vellezo.Cent.Items.Weapons
{
    using Vellezo.Cent.Items.Weapons.Formation;

    public interface IWeaponData
    {
        IBasicItemData BasicData { get; }
        int Accuracy { get; }
        int SoftSpotModifier { get; }
        int AntiArmor { get; }
        int CraftingQuality { get; }
        int MaterialQuality { get; }
        int DamageMin { get; }
        int DamageMax { get; }
        int StrengthDivisor { get; }
        int StanceDamageMin { get; }
        int StanceDamageMax { get; }
        int Reach { get; }
        WeaponSkillType SkillType { get; }
        FormationEfficacy FormationValues { get; }
    }
}
