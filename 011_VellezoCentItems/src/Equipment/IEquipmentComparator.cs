/*
 * Compares a given item against what is equipped, with one method per item category.
 * IItem.CompareToEquipped takes one of these, so an item of any type can be routed to the method
 * for its category.
 */
namespace Vellezo.Cent.Items.Equipment
{
    using Vellezo.Cent.Items.Armors;
    using Vellezo.Cent.Items.Display;
    using Vellezo.Cent.Items.Ornaments;
    using Vellezo.Cent.Items.Shields;
    using Vellezo.Cent.Items.Weapons;

    public interface IEquipmentComparator
    {
        ItemComparison CompareToWeapon(IWeapon weapon);
        ItemComparison CompareToShield(IShield shield);
        ItemComparison CompareToArmor(IArmor armor);
        ItemComparison CompareToOrnament(IOrnament ornament);
    }
}
