/*
 * Maps a WeaponSkillType value to its display name string.
 */
namespace Vellezo.Cent.Items.Display
{
    using Vellezo.Cent.Items.Weapons;

    public interface IWeaponTypeNameTable
    {
        string NameByWeaponType(WeaponSkillType wpnType);
    }
}
