using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Inventory.Slots;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.UI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Characters.UI.Inventory
{
    /// <summary>
    /// Component of a view displaying the a simplified but quicker visual representation of a character equipment
    /// </summary>
    /// <remarks>
    /// Some icons are used, displaying whether the character has an Item in the corresponding slot or not
    /// </remarks>
    public class EquipmentPicture : MonoBehaviour
    {
        //images that display the icons representing the Items of the different slots
        [SerializeField] private Image imgHelmet = default;
        /// <summary>
        /// Each image shows only an icon for its slot. There is no item detail and no event
        /// subscription, so the picture is static until DisplayInventory runs again.
        /// </summary>
        [SerializeField] private Image imgTorsoArmor = default;
        [SerializeField] private Image imgLeggings = default;
        [SerializeField] private Image imgWeapon = default;
        [SerializeField] private Image imgShield = default;

        [Header("Empty Slot Sprites")]
        [SerializeField] private EmptySlotSet emptySlotIcons = default;

        [Header("Ornaments")]
        [SerializeField] private ItemSimpleIcon ornamentPrefab = default;
        [SerializeField] private ContainerTransform ornamentContainer = default;


        /// <summary>
        /// Builds a one-off snapshot of the inventory. Nothing is subscribed here, so later
        /// equipment changes need another call.
        /// </summary>
        public void DisplayInventory(CharInventory inventory)
        {
            SetArmorPicture(inventory.Helmet, imgHelmet, emptySlotIcons.Helmet);
            SetArmorPicture(inventory.TorsoArmor, imgTorsoArmor, emptySlotIcons.TorsoArmor);
            SetArmorPicture(inventory.Leggings, imgLeggings, emptySlotIcons.Leggings);
            // Weapon and shield are passed as items directly, since they are not armor slots.
            SetItemPicture(inventory.Weapon.HeldWeapon, imgWeapon, emptySlotIcons.Weapon);
            SetItemPicture(inventory.Shield.HeldShield, imgShield, emptySlotIcons.Shield);

            // Removes the ornament icons from any earlier call before instantiating new ones.
            // Without this, icons would pile up.
            ornamentContainer.ClearContainer();
            foreach (IOrnament ornament in inventory.Ornaments.WornOrnaments)
            {
                ShowOrnament(ornament);
            }
        }

        /// <summary>
        /// Displays the appropriate image from the right slot and the Item worn in it
        /// </summary>
        /// <param name="slot"></param>
        /// <param name="img"></param>
        private void SetArmorPicture(ArmorSlot slot, Image img, Sprite emptySlotIcon)
        {
            SetItemPicture(slot.WornItem, img, emptySlotIcon);
        }


        /// <summary>
        /// A null item and an item without an Icon both show the empty-slot icon. The
        /// null-conditional operator covers the null case.
        /// </summary>
        private void SetItemPicture(IItem item, Image img, Sprite emptySlotIcon)
        {
            if (item?.Icon == null)
                img.sprite = emptySlotIcon;
            else
                img.sprite = item.SmallIcon;
        }

        private void ShowOrnament(IOrnament ornament)
        {
            // One icon instance is created per worn ornament, under the container's transform.
            ItemSimpleIcon instance = Instantiate(ornamentPrefab, ornamentContainer.Transform);
            instance.DisplayIcon(ornament);
        }


        private void OnValidate()
        {
        }
    }
}
