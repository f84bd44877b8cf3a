/*
 * Holds the serialized lists of weapon, armor, shield and ornament data assets and answers lookups
 * by item id through dictionaries built from those lists. The dictionaries are not serialized.
 * OnEnable builds all four when Unity loads the asset, and each Set method rebuilds only its own
 * after replacing the list. Lookups therefore reflect the latest list contents set through these
 * methods.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using UnityEngine;

namespace Vellezo.Cent.Items.Database {
    public class ItemDatabase : ScriptableObject, IItemDatabase {
        [SerializeField] private List<WeaponData> weapons;
        [SerializeField] private List<ArmorData> armors;
        [SerializeField] private List<ShieldData> shields;
        [SerializeField] private List<OrnamentData> ornaments;

        /// <summary>
        /// Keyed by BasicData.ItemId. These are runtime only, so they stay null until OnEnable or a
        /// Set call runs.
        /// </summary>
        [NonSerialized] private Dictionary<string, WeaponData> weaponsById;
        [NonSerialized] private Dictionary<string, ArmorData> armorsById;
        [NonSerialized] private Dictionary<string, ShieldData> shieldsById;
        [NonSerialized] private Dictionary<string, OrnamentData> ornamentsById;

        /// <summary>
        /// The Set methods replace the serialized lists and rebuild their lookups.
        /// </summary>
        public void SetWeapons(IEnumerable<WeaponData> weapons) {
            this.weapons.Clear();
            this.weapons.AddRange(weapons);
            MakeWeaponDictionary();
        }

        public void SetShields(IEnumerable<ShieldData> shields) {
            this.shields.Clear();
            this.shields.AddRange(shields);
            MakeShieldDictionary();
        }

        public void SetArmors(IEnumerable<ArmorData> armors) {
            this.armors.Clear();
            this.armors.AddRange(armors);
            MakeArmorDictionary();
        }

        public void SetOrnaments(IEnumerable<OrnamentData> ornaments) {
            this.ornaments.Clear();
            this.ornaments.AddRange(ornaments);
            MakeOrnamentDictionary();
        }

        /// <summary>
        /// Uses the Dictionary indexer, so an id that is not present throws KeyNotFoundException
        /// and a null id throws ArgumentNullException. The other three getters behave the same way.
        /// </summary>
        public WeaponData GetWeapon(string id) {
            return weaponsById[id];
        }

        public ShieldData GetShield(string id) {
            return shieldsById[id];
        }

        public ArmorData GetArmor(string id) {
            return armorsById[id];
        }

        public OrnamentData GetOrnament(string id) {
            return ornamentsById[id];
        }

        /// <summary>
        /// Unity calls this when the asset is loaded or enabled, which is where the lookups first
        /// get built.
        /// </summary>
        private void OnEnable() {
            MakeWeaponDictionary();
            MakeShieldDictionary();
            MakeArmorDictionary();
            MakeOrnamentDictionary();
        }

        /// <summary>
        /// Reuses an existing dictionary by clearing it, so items removed from the list do not
        /// linger from an earlier build.
        /// </summary>
        private void MakeWeaponDictionary() {
            if (weaponsById == null) {
                weaponsById = new Dictionary<string, WeaponData>();
            }
            else {
                weaponsById.Clear();
            }

            foreach (var weapon in weapons) {
                // Uses assignment rather than Add, so a repeated ItemId does not throw. The entry
                // later in the list replaces the earlier one, and only that later entry can be
                // fetched.
                weaponsById[weapon.BasicData.ItemId] = weapon;
            }
        }

        private void MakeArmorDictionary() {
            if (armorsById == null) {
                armorsById = new Dictionary<string, ArmorData>();
            }
            else {
                armorsById.Clear();
            }

            foreach (var armor in armors) {
                armorsById[armor.BasicData.ItemId] = armor;
            }
        }

        private void MakeShieldDictionary() {
            if (shieldsById == null) {
                shieldsById = new Dictionary<string, ShieldData>();
            }
            else {
                shieldsById.Clear();
            }

            foreach (var shield in shields) {
                shieldsById[shield.BasicData.ItemId] = shield;
            }
        }

        private void MakeOrnamentDictionary() {
            if (ornamentsById == null) {
                ornamentsById = new Dictionary<string, OrnamentData>();
            }
            else {
                ornamentsById.Clear();
            }

            foreach (var ornament in ornaments) {
                ornamentsById[ornament.BasicData.ItemId] = ornament;
            }
        }
    }
}
