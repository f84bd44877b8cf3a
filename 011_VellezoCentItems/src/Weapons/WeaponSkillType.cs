/*
 * Weapon skill categories. Their values are implicit, starting at 0 for Unarmed.
 */
namespace Vellezo.Cent.Items.Weapons
{
    public enum WeaponSkillType
    {
        Unarmed,
        ShortSword,
        LongSword,
        Polearm,
        AxeMace,
        Javelin,
    }
}
