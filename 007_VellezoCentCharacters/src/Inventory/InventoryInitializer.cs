/*
 * Turns IInventoryInitData into real items through an IItemFactory and puts them into a
 * CharInventory, equipped items first and then storage. The clearPreviousEquipment flag set at
 * construction is passed to every equip call and has no effect on storage, which is only added to.
 * For example, data with one weapon, two armor pieces and no ornaments causes one WieldWeapon call
 * and two WearArmor calls, then the storage loops.
 */
using Vellezo.Cent.Items;
using System.Collections.Generic;

namespace Vellezo.Cent.Characters.Inventory
{
    public class InventoryInitializer
    {
        public InventoryInitializer(IItemFactory itemFactory)
        {
            this.itemFactory = itemFactory;
            clearPreviousEquipment = false;
        }
        public InventoryInitializer(IItemFactory itemFactory, bool clearPreviousEquipment)
        {
            this.itemFactory = itemFactory;
            this.clearPreviousEquipment = clearPreviousEquipment;
        }

        public void InitializeInventory(CharInventory inventory, IInventoryInitData inventoryInitData)
        {
            SetEq(inventory, inventoryInitData);
            SetStorage(inventory, inventoryInitData);
        }

        /// <summary>
        /// Equips in the order weapon, armor pieces, shield, ornaments. A null held weapon or
        /// shield, or a null armor sequence, is skipped, but WornOrnaments must be non-null because
        /// its Count is read directly.
        /// </summary>
        private void SetEq(CharInventory inventory, IInventoryInitData inventoryInitData)
        {
            if (inventoryInitData.HeldWeapon != null)
            {
                inventory.WieldWeapon(itemFactory.MakeWeapon(inventoryInitData.HeldWeapon), clearPreviousEquipment);
            }
            if (inventoryInitData.WornArmorPieces != null)
            {
                foreach (var armor in inventoryInitData.WornArmorPieces)
                {
                    inventory.WearArmor(itemFactory.MakeArmor(armor), clearPreviousEquipment);
                }
            }
            if (inventoryInitData.HeldShield != null)
            {
                inventory.HoldShield(itemFactory.MakeShield(inventoryInitData.HeldShield), clearPreviousEquipment);
            }
            // Ornaments are built into one list and equipped in a single WearOrnaments call, which
            // is skipped when the collection is empty.
            if (inventoryInitData.WornOrnaments.Count > 0)
            {
                List<Items.Ornaments.IOrnament> ornaments = new List<Items.Ornaments.IOrnament>();
                foreach (var ornamentData in inventoryInitData.WornOrnaments)
                {
                    ornaments.Add(itemFactory.MakeOrnament(ornamentData));
                }
                inventory.WearOrnaments(ornaments, clearPreviousEquipment);
            }
        }

        /// <summary>
        /// Each of the four storage sequences is enumerated without a null check, so all must be
        /// non-null; an empty one adds nothing.
        /// </summary>
        private void SetStorage(CharInventory inventory, IInventoryInitData inventoryInitData)
        {
            foreach (var weapon in inventoryInitData.StorageWeapons)
            {
                inventory.StoreWeapon(itemFactory.MakeWeapon(weapon));
            }
            foreach (var armor in inventoryInitData.StorageArmorPieces)
            {
                inventory.StoreArmor(itemFactory.MakeArmor(armor));
            }
            foreach (var shield in inventoryInitData.StorageShields)
            {
                inventory.StoreShield(itemFactory.MakeShield(shield));
            }
            foreach (var ornament in inventoryInitData.StorageOrnaments)
            {
                inventory.StoreOrnament(itemFactory.MakeOrnament(ornament));
            }
        }

        private IItemFactory itemFactory;
        private bool clearPreviousEquipment;
    }
}
