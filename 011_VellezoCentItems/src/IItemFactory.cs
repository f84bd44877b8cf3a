/*
 * Builds item instances from template data, with one method per category. Each turns an
 * IArmorData, IShieldData, IWeaponData or IOrnamentData into the matching item interface.
 */
namespace Vellezo.Cent.Items
{
    using Vellezo.Cent.Items.Armors;
    using Vellezo.Cent.Items.Ornaments;
    using Vellezo.Cent.Items.Shields;
    using Vellezo.Cent.Items.Weapons;

    public interface IItemFactory
    {
        IArmor MakeArmor(IArmorData data);
        IShield MakeShield(IShieldData data);
        IWeapon MakeWeapon(IWeaponData data);
        IOrnament MakeOrnament(IOrnamentData data);
    }
}
