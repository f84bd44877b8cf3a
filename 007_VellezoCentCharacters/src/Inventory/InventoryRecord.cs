/*
 * Captures a character inventory as a serializable record of item id strings plus the amount of
 * cash, and can be rebuilt from serialized data. The capturing constructor reads each slot's
 * equipped and stash ids through ReaderInventory. The deserializing constructor and GetObjectData
 * read and write the same eleven fields under fixed string keys. Values are exposed through
 * read-only properties, and the lists go out as read-only views of the record's own lists.
 */
using Vellezo.Cent.Characters.Inventory.Utilities;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Ornaments;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Vellezo.Cent.Characters.Inventory
{
    [Serializable]
    public class InventoryRecord : ISerializable
    {
        public InventoryRecord(CharInventory inventory)
        {
            helmet = ReaderInventory.GetArmorId(inventory.Helmet);
            torsoArmor = ReaderInventory.GetArmorId(inventory.TorsoArmor);
            leggings = ReaderInventory.GetArmorId(inventory.Leggings);

            weapon = ReaderInventory.GetWeaponId(inventory.Weapon);
            shield = ReaderInventory.GetShieldId(inventory.Shield);
            ornaments = new List<string>(ReaderInventory.GetOrnamentIds(inventory.Ornaments));

            // The stashes of the three armor slots are merged into one list in the order helmet,
            // torso armor, leggings, and the record keeps no note of which slot each id came from.
            stashArmor = new List<string>();
            stashArmor.AddRange(ReaderInventory.GetArmorStashIds(inventory.Helmet));
            stashArmor.AddRange(ReaderInventory.GetArmorStashIds(inventory.TorsoArmor));
            stashArmor.AddRange(ReaderInventory.GetArmorStashIds(inventory.Leggings));

            stashWeapon = new List<string>(ReaderInventory.GetWeaponStashIds(inventory.Weapon));
            stashShield = new List<string>(ReaderInventory.GetShieldStashIds(inventory.Shield));
            stashOrnament = new List<string>(ReaderInventory.GetOrnamentStashIds(inventory.Ornaments));
            wealth = inventory.Money.Cash;
        }

        /// <summary>
        /// The runtime serialization formatter calls this through ISerializable. GetString and
        /// GetValue throw SerializationException when a key is missing, so renaming a key in
        /// GetObjectData without changing it here breaks reading.
        /// </summary>
        public InventoryRecord(SerializationInfo info, StreamingContext context)
        {
            helmet = info.GetString("helmet");
            torsoArmor = info.GetString("torsoArmor");
            leggings = info.GetString("leggings");

            weapon = info.GetString("weapon");
            shield = info.GetString("shield");
            ornaments = (List<string>) info.GetValue("ornaments", typeof(List<string>));

            stashArmor = (List<string>)info.GetValue("stashArmor", typeof(List<string>));
            stashWeapon = (List<string>)info.GetValue("stashWeapon", typeof(List<string>));
            stashShield = (List<string>)info.GetValue("stashShield", typeof(List<string>));
            stashOrnament = (List<string>)info.GetValue("stashOrnament", typeof(List<string>));
            
            // The cash field is stored under the key "sestertii", not "wealth", and both this line
            // and GetObjectData use that key.
            wealth = info.GetInt32("sestertii");

        }

        public string Helmet { get => helmet; }

        public string TorsoArmor { get => torsoArmor; }

        public string Leggings { get => leggings; }

        public string Weapon { get => weapon; }

        public string Shield { get => shield; }

        public IReadOnlyCollection<string> Ornaments { get => ornaments; }

        public IReadOnlyCollection<string> StashArmor { get => stashArmor; }

        public IReadOnlyCollection<string> StashWeapon { get => stashWeapon; }

        public IReadOnlyCollection<string> StashShield { get => stashShield; }

        public IReadOnlyCollection<string> StashOrnament { get => stashOrnament; }

        public int Wealth { get => wealth; }

        #region ISerializable
        /// <summary>
        /// Writes the lists themselves as values, and this set of keys must stay in step with the
        /// deserializing constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("helmet", helmet);
            info.AddValue("torsoArmor", torsoArmor);
            info.AddValue("leggings", leggings);

            info.AddValue("weapon", weapon);
            info.AddValue("shield", shield);
            info.AddValue("ornaments", ornaments);

            info.AddValue("stashArmor", stashArmor);
            info.AddValue("stashWeapon", stashWeapon);
            info.AddValue("stashShield", stashShield);
            info.AddValue("stashOrnament", stashOrnament);

            info.AddValue("sestertii", wealth);
        }
        #endregion

        private string helmet;
        private string torsoArmor;
        private string leggings;

        private string weapon;
        private string shield;
        private List<string> ornaments;

        private List<string> stashArmor;
        private List<string> stashWeapon;
        private List<string> stashShield;
        private List<string> stashOrnament;
        private int wealth;
    }
}
