/*
 * Holds, as a Unity asset, the lists of weapon skill, shield, armor permission and ornament types
 * that an equipment restriction names, and exposes them through IEqRestriction. Each getter
 * returns the serialized list itself, typed as a read-only collection, so callers see any later
 * edit to the asset's lists.
 */
using UnityEngine;
using System.Collections.Generic;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Ornaments;

namespace Vellezo.Cent.Characters.Inventory
{
    public class EqRestriction : ScriptableObject, IEqRestriction
    {
        /// <summary>
        /// The tooltips treat an empty list as unrestricted, but nothing in this class applies that
        /// rule, so any code reading these collections has to.
        /// </summary>
        [SerializeField][Tooltip("The weapon of a character is restricted to these weapon types. If empty, everything is allowed")]
        private List<WeaponSkillType> restrictedWeapons;
        [SerializeField][Tooltip("The shield of a character is restricted to these types. If empty, everything is allowed")]
        private List<ShieldType> restrictedShields;
        [SerializeField][Tooltip("The armors of a character are restricted to these permission types. If empty, everything is allowed")]
        private List<ArmorPermissionType> restrictedArmors;
        [SerializeField][Tooltip("The ornaments of a character are restricted to these types. If empty, everything is allowed")]
        private List<OrnamentType> restrictedOrnaments;

        public IReadOnlyCollection<WeaponSkillType> RestrictedWeapons
        {
            get
            {
                return restrictedWeapons;
            }
        }

        public IReadOnlyCollection<ShieldType> RestrictedShields
        {
            get
            {
                return restrictedShields;
            }
        }

        public IReadOnlyCollection<ArmorPermissionType> RestrictedArmors
        {
            get
            {
                return restrictedArmors;
            }
        }

        public IReadOnlyCollection<OrnamentType> RestrictedOrnaments
        {
            get
            {
                return restrictedOrnaments;
            }
        }
    }

}
