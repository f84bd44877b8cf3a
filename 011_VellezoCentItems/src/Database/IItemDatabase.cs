/*
 * Looks up item template assets by string id, with one method per item category, and returns
 * concrete data classes rather than interfaces.
 */
namespace Vellezo.Cent.Items.Database
{
    using Vellezo.Cent.Items.Armors;
    using Vellezo.Cent.Items.Ornaments;
    using Vellezo.Cent.Items.Shields;
    using Vellezo.Cent.Items.Weapons;

    public interface IItemDatabase
    {
        WeaponData GetWeapon(string id);

        ArmorData GetArmor(string id);

        ShieldData GetShield(string id);

        OrnamentData GetOrnament(string id);
    }
}
