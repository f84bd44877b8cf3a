/*
 * Supplies IInventoryInitData from code through settable properties instead of a serialized asset.
 */
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using System.Collections.Generic;

namespace Vellezo.Cent.Characters.Inventory
{
    public class InventoryInitDataPlain : IInventoryInitData
    {
        /// <summary>
        /// All collections start as empty lists because InventoryInitializer enumerates every one
        /// and reads WornOrnaments.Count without null checks. A caller can then set only the items
        /// it needs.
        /// </summary>
        public InventoryInitDataPlain()
        {
            WornArmorPieces = new List<IArmorData>();
            WornOrnaments = new List<IOrnamentData>();
            StorageArmorPieces = new List<IArmorData>();
            StorageWeapons = new List<IWeaponData>();
            StorageShields = new List<IShieldData>();
            StorageOrnaments = new List<IOrnamentData>();
        }
        
        /// <summary>
        /// If left null, the initializer equips no shield or weapon from this data.
        /// </summary>
        public IShieldData HeldShield { get; set; }

        public IWeaponData HeldWeapon { get; set; }

        public IEnumerable<IArmorData> WornArmorPieces { get; set; }

        public IReadOnlyCollection<IOrnamentData> WornOrnaments { get; set; }

        public IEnumerable<IArmorData> StorageArmorPieces { get; set; }

        public IEnumerable<IWeaponData> StorageWeapons { get; set; }

        public IEnumerable<IShieldData> StorageShields { get; set; }

        public IEnumerable<IOrnamentData> StorageOrnaments { get; set; }
    }
}
