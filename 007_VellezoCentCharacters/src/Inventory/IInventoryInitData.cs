/*
 * Carries the items a new inventory starts with: what is held and worn, and what sits in storage,
 * per item kind.
 */
using System.Collections.Generic;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Characters.Inventory
{
    public interface IInventoryInitData
    {
        IShieldData HeldShield { get; }
        IWeaponData HeldWeapon { get; }
        IEnumerable<IArmorData> WornArmorPieces { get; }
        /// <summary>
        /// Worn ornaments come as a read-only collection, unlike the enumerable armor pieces, so
        /// their count is known without enumerating.
        /// </summary>
        IReadOnlyCollection<IOrnamentData> WornOrnaments { get; }

        IEnumerable<IArmorData> StorageArmorPieces { get; }
        IEnumerable<IWeaponData> StorageWeapons { get; }
        IEnumerable<IShieldData> StorageShields { get; }
        IEnumerable<IOrnamentData> StorageOrnaments { get; }
    }
}
