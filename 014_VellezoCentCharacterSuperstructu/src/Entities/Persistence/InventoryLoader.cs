/*
 * Turns an InventoryRecord of item id strings into an InventoryBuilder. Each id is resolved
 * against the item database and placed in the matching slot of InventoryInitDataPlain. Those slots
 * are worn armor, held weapon, held shield, worn ornaments, or one of four stash lists. Each slot
 * has a small lambda that captures its own list or initData, so one TryAddItem can apply the same
 * blank check and error wrapping everywhere. Blank ids leave a slot empty, and any lookup
 * exception becomes an ArgumentException naming the id. The building kit and database are
 * serialized asset references.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Database;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Items.Weapons.Natural;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence
{
    public class InventoryLoader : ScriptableObject
    {
        /// <summary>
        /// Both references are set in the inspector; the kit is passed to every builder made, and
        /// the database resolves every id.
        /// </summary>
        [SerializeField] private InventoryBuildingKit inventoryBuildingKit;
        [SerializeField] private ItemDatabase itemDB;

        public IInventoryBuilder MakeInventoryBuilder(InventoryRecord inventoryRecord, INaturalWeaponParameterSet naturalWeaponParameters)
        {
            var initData = new InventoryInitDataPlain();
            List<IArmorData> wornArmors = new List<IArmorData>();
            List<IOrnamentData> wornOrnaments = new List<IOrnamentData>();
            List<IArmorData> stashedArmors = new List<IArmorData>();
            List<IWeaponData> stashedWeapons = new List<IWeaponData>();
            List<IShieldData> stashedShields = new List<IShieldData>();
            List<IOrnamentData> stashedOrnaments = new List<IOrnamentData>();

            // Each lambda closes over one local list or over initData, so TryAddItem needs only
            // the id and the lambda to put the item in the right place.
            Action<string> addWornArmor =
                itemId => { wornArmors.Add(itemDB.GetArmor(itemId)); };
            Action<string> addHeldWeapon =
                itemId => { initData.HeldWeapon = itemDB.GetWeapon(itemId); };
            Action<string> addHeldShield =
                itemId => { initData.HeldShield = itemDB.GetShield(itemId); };
            Action<string> addWornOrn =
                itemId => { wornOrnaments.Add(itemDB.GetOrnament(itemId)); };
            Action<string> addStorageArmor =
                itemId => { stashedArmors.Add(itemDB.GetArmor(itemId)); };
            Action<string> addStorageWeapon =
                itemId => { stashedWeapons.Add(itemDB.GetWeapon(itemId)); };
            Action<string> addStorageShield =
                itemId => { stashedShields.Add(itemDB.GetShield(itemId)); };
            Action<string> addStorageOrnament =
                itemId => { stashedOrnaments.Add(itemDB.GetOrnament(itemId)); };

            // Worn armor keeps record order with blank slots dropped. For example, a blank
            // TorsoArmor gives the list [helmet, leggings].
            TryAddItem(inventoryRecord.Helmet, addWornArmor);
            TryAddItem(inventoryRecord.TorsoArmor, addWornArmor);
            TryAddItem(inventoryRecord.Leggings, addWornArmor);
            initData.WornArmorPieces = wornArmors;

            // A blank weapon or shield id skips the assignment, so HeldWeapon or HeldShield keeps
            // the InventoryInitDataPlain default.
            TryAddItem(inventoryRecord.Weapon, addHeldWeapon);
            TryAddItem(inventoryRecord.Shield, addHeldShield);

            // Blank entries in the ornament list are skipped, so the worn list can be shorter than
            // the recorded one.
            foreach (string itemId in inventoryRecord.Ornaments)
            {
                TryAddItem(itemId, addWornOrn);
            }

            initData.WornOrnaments = wornOrnaments;

            // The four stash sections repeat the same pattern, each filling its own list before it
            // is assigned to initData.
            foreach (string itemId in inventoryRecord.StashArmor)
            {
                TryAddItem(itemId, addStorageArmor);
            }

            initData.StorageArmorPieces = stashedArmors;

            foreach (string itemId in inventoryRecord.StashWeapon)
            {
                TryAddItem(itemId, addStorageWeapon);
            }

            initData.StorageWeapons = stashedWeapons;

            foreach (string itemId in inventoryRecord.StashShield)
            {
                TryAddItem(itemId, addStorageShield);
            }

            initData.StorageShields = stashedShields;

            foreach (string itemId in inventoryRecord.StashOrnament)
            {
                TryAddItem(itemId, addStorageOrnament);
            }

            initData.StorageOrnaments = stashedOrnaments;

            // The builder receives the natural weapon parameters unchanged; only the item slots
            // come from the record.
            return new InventoryBuilder(inventoryBuildingKit, naturalWeaponParameters, initData);
        }

        /// <summary>
        /// Null, empty or whitespace-only ids, such as "  ", return without calling addItem.
        /// </summary>
        private void TryAddItem(string itemId, Action<string> addItem)
        {
            if (string.IsNullOrWhiteSpace(itemId))
            {
                return;
            }

            try
            {
                // Any exception thrown while adding, including from the database lookup, is caught
                // here.
                addItem.Invoke(itemId);
            }
            catch (Exception e)
            {
                // The original exception is kept as the inner exception. Loading stops at the
                // first bad id, and no builder is returned.
                throw new ArgumentException($"Invalid item id: {itemId}", e);
            }
        }

        private void OnValidate()
        {
        }
    }
}
