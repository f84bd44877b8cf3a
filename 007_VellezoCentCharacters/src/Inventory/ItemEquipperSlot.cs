/*
 * Equips an item that sits in the character's stash. It asks the inventory to equip the item and,
 * only when that succeeds, removes the item from the stash of the slot it belongs to, then returns
 * whether the equip worked.
 */
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Equipment;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Characters.Inventory
{
    public class ItemEquipperSlot : IItemEquipper
    {
        public ItemEquipperSlot(CharInventory inventory)
        {
            this.inventory = inventory;
        }

        public bool EquipWeapon(IWeapon weapon)
        {
            // Equipping comes before removal, so a refused equip leaves the stash as it was and
            // returns false.
            if (inventory.WieldWeapon(weapon))
            {
                inventory.Weapon.Stash.RemoveItem(weapon);
                return true;
            }
            return false;
        }

        public bool EquipShield(IShield shield)
        {
            if (inventory.HoldShield(shield))
            {
                inventory.Shield.Stash.RemoveItem(shield);
                return true;
            }
            return false;
        }

        public bool EquipArmor(IArmor armor)
        {
            if (inventory.WearArmor(armor))
            {
                // The stash to clear is found from the armor itself, so each armor kind leaves its
                // own slot's stash.
                inventory.GetSlotForArmor(armor).Stash.RemoveItem(armor);
                return true;
            }
            return false;
        }

        public bool EquipOrnament(IOrnament ornament)
        {
            if (inventory.WearOrnament(ornament))
            {
                inventory.Ornaments.Stash.RemoveItem(ornament);
                return true;
            }
            return false;
        }

        private CharInventory inventory;
    }
}
