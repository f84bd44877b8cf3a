/*
 * A Unity asset, created from the Cent/Inventory/Initial menu, that describes an inventory's
 * starting equipment and storage for InventoryInitializer. It serializes concrete data lists and
 * exposes them through the IInventoryInitData interface types.
 */
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Characters.Inventory
{
    [CreateAssetMenu(fileName = "Inventory Init", menuName = "Cent/Inventory/Initial")]
    public class InventoryInitData : ScriptableObject, IInventoryInitData
    {
        public IWeaponData HeldWeapon
        {
            get => heldWeapon;
        }

        public IEnumerable<IArmorData> WornArmorPieces
        {
            get => wornArmorPieces;
        }

        public IShieldData HeldShield
        {
            get => heldShield;
        }

        /// <summary>
        /// A List&lt;OrnamentData&gt; fits IReadOnlyCollection&lt;IOrnamentData&gt; through
        /// covariance. The initializer reads its Count, so the list must not be null.
        /// </summary>
        public IReadOnlyCollection<IOrnamentData> WornOrnaments
        {
            get => wornOrnaments;
        }

        public IEnumerable<IWeaponData> StorageWeapons
        {
            get => storageWeapons;
        }

        public IEnumerable<IArmorData> StorageArmorPieces
        {
            get => storageArmorPieces;
        }

        public IEnumerable<IShieldData> StorageShields
        {
            get => storageShields;
        }

        /// <summary>
        /// There is no serialized list for stored ornaments, so this asset always reports none, and
        /// WornOrnaments is the only way it supplies ornaments.
        /// </summary>
        public IEnumerable<IOrnamentData> StorageOrnaments
        {
            get => Enumerable.Empty<IOrnamentData>();
        }


        [SerializeField]
        private WeaponData heldWeapon;
        [SerializeField]
        private ShieldData heldShield;
        /// <summary>
        /// The Space attributes only add gaps in the inspector.
        /// </summary>
        [SerializeField][Space(5)]
        private List<ArmorData> wornArmorPieces;
        [SerializeField][Space(5)]
        private List<OrnamentData> wornOrnaments;
        [SerializeField][Space(10)]
        private List<WeaponData> storageWeapons;
        [SerializeField]
        private List<ShieldData> storageShields;
        [SerializeField]
        private List<ArmorData> storageArmorPieces;
    }
}
