/*
 * Adds items to some storage and removes them from it, with a Store and a Remove method for each
 * item category. IItem.StoreItem and RemoveItem take a storer, so each item can be sent to its
 * category's method.
 */
namespace Vellezo.Cent.Items.Equipment
{
    using Vellezo.Cent.Items.Armors;
    using Vellezo.Cent.Items.Ornaments;
    using Vellezo.Cent.Items.Shields;
    using Vellezo.Cent.Items.Weapons;

    public interface IItemStorer
    {
        void StoreWeapon(IWeapon weapon);
        void StoreShield(IShield shield);
        void StoreArmor(IArmor armor);
        void StoreOrnament(IOrnament ornament);

        void RemoveWeapon(IWeapon weapon);
        void RemoveShield(IShield shield);
        void RemoveArmor(IArmor armor);
        void RemoveOrnament(IOrnament ornament);
    }
}
