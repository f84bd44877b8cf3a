/*
 * Shows the five equipment slots and the ornaments of one CharInventory and keeps them current.
 * DisplayEquipment removes the handlers from any earlier inventory, stores the new one, loads each
 * slot once and then subscribes to the change event of every slot. Each handler reloads only the
 * slot that changed. Every slot is drawn through SlotDisplay, either with its item or with the
 * matching empty-slot sprite from emptySlotSprites.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Inventory.Slots;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Items;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Characters.UI.Inventory
{
    /// <summary>
    /// Component of a view displaying the Equipment part of a Character's inventory
    /// </summary>
    public class EquipmentDisplay : MonoBehaviour
    {
        //prefabs used for general slots
        [SerializeField] private SlotDisplay helmet = default;
        [SerializeField] private SlotDisplay torsoArmor = default;
        [SerializeField] private SlotDisplay leggings = default;
        [SerializeField] private SlotDisplay weapon = default;
        [SerializeField] private SlotDisplay shield = default;

        [Space]
        //ornaments
        [SerializeField] private OrnamentsDisplay ornaments = default;

        [Space]
        //Empty slot sprites
        [SerializeField] private EmptySlotSet emptySlotSprites = default;


        /// <summary>
        /// The inventory whose events this view is subscribed to; null until the first
        /// DisplayEquipment, and read by ClearExistingInventory to unsubscribe.
        /// </summary>
        private CharInventory inventory;

        /// <summary>
        /// Displays the equipment slots of a character inventory, subscribing to change events to update the display
        /// </summary>
        /// <param name="inventoryToDisplay"></param>
        public void DisplayEquipment(CharInventory inventoryToDisplay)
        {
            // Must run before inventory is reassigned, otherwise the old inventory's handlers
            // could no longer be removed and its changes would keep redrawing this view; it also
            // stops a second call with the same inventory from subscribing every handler twice.
            ClearExistingInventory();

            inventory = inventoryToDisplay;
            LoadHelmet(inventory.Helmet.WornItem);
            LoadTorsoArmor(inventory.TorsoArmor.WornItem);
            LoadLeggings(inventory.Leggings.WornItem);
            LoadWeapon(inventory.Weapon.HeldWeapon);
            LoadShield(inventory.Shield.HeldShield);
            ornaments.DisplayOrnaments(inventory.Ornaments.WornOrnaments);

            // Subscribing after the initial load means each handler only reacts to later changes,
            // and each one receives the new item in its event arguments.
            inventory.Helmet.ArmorChanged += Helmet_ArmorChanged;
            inventory.TorsoArmor.ArmorChanged += TorsoArmor_ArmorChanged;
            inventory.Leggings.ArmorChanged += Leggings_ArmorChanged;
            inventory.Weapon.WeaponChanged += Weapon_WeaponChanged;
            inventory.Shield.ShieldChanged += Shield_ShieldChanged;
            inventory.Ornaments.OrnamentsChanged += Ornaments_OrnamentsChanged;
        }


        #region Event Response

        private void Ornaments_OrnamentsChanged(object sender, OrnamentsSlotEventArgs e)
        {
            ornaments.DisplayOrnaments(e.WornOrnaments);
        }
                
        private void Helmet_ArmorChanged(object sender, ArmorSlotEventArgs e)
        {
            LoadHelmet(e.WornArmorPiece);
        }

        private void TorsoArmor_ArmorChanged(object sender, ArmorSlotEventArgs e)
        {
            LoadTorsoArmor(e.WornArmorPiece);
        }

        private void Leggings_ArmorChanged(object sender, ArmorSlotEventArgs e)
        { 
            LoadLeggings(e.WornArmorPiece);
        }


        private void Weapon_WeaponChanged(object sender, WeaponSlotEventArgs e)
        {
            LoadWeapon(e.HeldWeapon);
        }

        private void Shield_ShieldChanged(object sender, ShieldSlotEventArgs e)
        {
            LoadShield(e.HeldShield);
        }

        #endregion

        #region "Loading" functions 

        private void LoadHelmet(IItem wornHelmet)
        {
            LoadNonWeapon(helmet, wornHelmet, emptySlotSprites.Helmet);
        }

        private void LoadTorsoArmor(IItem wornArmor)
        {
            LoadNonWeapon(torsoArmor, wornArmor, emptySlotSprites.TorsoArmor);
        }

        private void LoadLeggings(IItem wornLeggings)
        {
            LoadNonWeapon(leggings, wornLeggings, emptySlotSprites.Leggings);
        }

        private void LoadShield(IItem heldShield)
        {
            LoadNonWeapon(shield, heldShield, emptySlotSprites.Shield);
        }

        /// <summary>
        /// The weapon slot is tested with IsReal rather than against null, so heldWeapon must not
        /// be null here; a weapon that is not real shows the empty weapon sprite.
        /// </summary>
        private void LoadWeapon(Items.Weapons.IWeapon heldWeapon)
        {
            if (heldWeapon.IsReal)
                weapon.DisplayItem(heldWeapon);
            else
                weapon.DisplayEmpty(emptySlotSprites.Weapon);
        }

        #endregion


        /// <summary>
        /// Shared path for helmet, torso armour, leggings and shield: a null item means the slot is
        /// empty and shows the given sprite.
        /// </summary>
        private void LoadNonWeapon(SlotDisplay slot, IItem item, Sprite emptySlot)
        {
            if (item != null)
                slot.DisplayItem(item);
            else
                slot.DisplayEmpty(emptySlot);
        }

        private void ClearExistingInventory()
        {
            if (inventory != null)
            {
                inventory.Helmet.ArmorChanged -= Helmet_ArmorChanged;
                inventory.TorsoArmor.ArmorChanged -= TorsoArmor_ArmorChanged;
                inventory.Leggings.ArmorChanged -= Leggings_ArmorChanged;
                inventory.Weapon.WeaponChanged -= Weapon_WeaponChanged;
                inventory.Shield.ShieldChanged -= Shield_ShieldChanged;
                inventory.Ornaments.OrnamentsChanged -= Ornaments_OrnamentsChanged;
            }
        }


        /// <summary>
        /// Removes the handlers so that inventory changes no longer reach this component once it is
        /// destroyed.
        /// </summary>
        private void OnDestroy()
        {
            ClearExistingInventory();
        }

        private void OnValidate()
        {
        }
    }
}
