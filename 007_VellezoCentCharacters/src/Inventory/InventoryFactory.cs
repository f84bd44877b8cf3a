/*
 * A Unity asset holding the slot descriptor templates for helmet, torso armor, leggings, weapon,
 * shield and ornaments, exposed through read-only properties. MakeInventory passes the factory
 * itself, together with the natural weapon parameters, to the CharInventory constructor, so every
 * inventory it makes receives this factory's templates.
 */
using Vellezo.Cent.Characters.Inventory.Slots;
using Vellezo.Cent.Items.Weapons.Natural;
using UnityEngine;


namespace Vellezo.Cent.Characters.Inventory
{
    public class InventoryFactory : ScriptableObject, IInventoryFactory
    {
        [SerializeField]
        private SlotDescriptor helmetTpl;
        [SerializeField]
        private SlotDescriptor torsoArmorTpl;
        [SerializeField]
        private SlotDescriptor leggingsTpl;
        [SerializeField]
        private SlotDescriptor weaponTpl;
        [SerializeField]
        private SlotDescriptor shieldTpl;
        [SerializeField]
        private SlotDescriptor ornamentsTpl;

        public SlotDescriptor HelmetTpl { get => helmetTpl; }
        public SlotDescriptor TorsoArmorTpl { get => torsoArmorTpl; }
        public SlotDescriptor LeggingsTpl { get => leggingsTpl; }
        public SlotDescriptor WeaponTpl { get => weaponTpl; }
        public SlotDescriptor ShieldTpl { get => shieldTpl; }
        public SlotDescriptor OrnamentsTpl { get => ornamentsTpl; }


        #region Methods
        /// <summary>
        /// Each call returns a new CharInventory, and the factory keeps no reference to it.
        /// </summary>
        public CharInventory MakeInventory(INaturalWeaponParameterSet naturalWeaponParameters)
        {
            return new CharInventory(this, naturalWeaponParameters);
        }
        #endregion

        private void OnValidate()
        {
        }
    }

}
