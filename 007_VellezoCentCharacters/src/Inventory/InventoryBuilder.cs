/*
 * Offers two ways to produce a character inventory, both starting from one made by the kit's
 * inventory factory with the given natural weapon parameters. InventoryBuilder fills it from
 * stored init data, while InventoryBuilderCloning equips clones of what a template inventory has
 * equipped. Each has an overload that builds this base first and then applies overriding init data
 * with clearPreviousEquipment set to true. Overriding storage items are added to the base storage.
 */
using Vellezo.Cent.Characters.Inventory.Slots;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Items.Weapons.Natural;
using System.Collections.Generic;

namespace Vellezo.Cent.Characters.Inventory
{
    public class InventoryBuilder : IInventoryBuilder
    {
        public InventoryBuilder(InventoryBuildingKit buildingKit, INaturalWeaponParameterSet naturalWeaponParams,
            IInventoryInitData initialInventory)
        {
            this.buildingKit = buildingKit;
            this.naturalWeaponParams = naturalWeaponParams;
            this.initialInventory = initialInventory;
        }

        public CharInventory MakeInventory()
        {
            // This initializer keeps clearPreviousEquipment false, unlike the one in the
            // overriding overload.
            InventoryInitializer initializer = new InventoryInitializer(buildingKit.ItemFactory);
            CharInventory charInventory = buildingKit.InventoryFactory.MakeInventory(naturalWeaponParams);
            initializer.InitializeInventory(charInventory, initialInventory);
            return charInventory;
        }

        /// <summary>
        /// For example, with base data holding weapon A and overriding data holding weapon B, A is
        /// wielded first and then B is wielded with the clear flag true. The storage lists of both
        /// data sets end up stored.
        /// </summary>
        public CharInventory MakeInventory(IInventoryInitData overridingData)
        {
            var inventory = MakeInventory();
            InventoryInitializer initializer = new InventoryInitializer(buildingKit.ItemFactory, true);
            initializer.InitializeInventory(inventory, overridingData);
            return inventory;
        }

        private InventoryBuildingKit buildingKit;
        private INaturalWeaponParameterSet naturalWeaponParams;
        private IInventoryInitData initialInventory;
    }

    public class InventoryBuilderCloning : IInventoryBuilder
    {
        public InventoryBuilderCloning(CharInventory templateInventory, InventoryBuildingKit buildingKit,
            INaturalWeaponParameterSet naturalWeaponParams)
        {
            this.templateInventory = templateInventory;
            this.buildingKit = buildingKit;
            this.naturalWeaponParams = naturalWeaponParams;

        }

        /// <summary>
        /// Only equipped items are taken from the template, each through its Clone method; the
        /// template's stash and money are not read. Every equip call passes true as the clear flag.
        /// </summary>
        public CharInventory MakeInventory()
        {
            CharInventory charInventory = buildingKit.InventoryFactory.MakeInventory(naturalWeaponParams);

            // WieldWeapon is called even when the template holds no weapon, in which case it
            // receives null. By contrast, the shield, armor and ornaments are equipped only when
            // present.
            charInventory.WieldWeapon(templateInventory.Weapon.HeldWeapon?.Clone(), true);
            if (templateInventory.Shield.HeldShield != null)
            {
                charInventory.HoldShield(templateInventory.Shield.HeldShield.Clone(), true);
            }

            CloneArmor(charInventory, templateInventory.Helmet);
            CloneArmor(charInventory, templateInventory.TorsoArmor);
            CloneArmor(charInventory, templateInventory.Leggings);

            // Clones go into one list and are equipped in a single WearOrnaments call, which is
            // skipped when none are worn.
            if (templateInventory.Ornaments.WornOrnaments.Count > 0)
            {
                List<IOrnament> ornamentClones = new List<IOrnament>();
                foreach (IOrnament ornament in templateInventory.Ornaments.WornOrnaments)
                {
                    ornamentClones.Add(ornament.Clone());
                }
                charInventory.WearOrnaments(ornamentClones, true);
            }
            
            return charInventory;
        }

        public CharInventory MakeInventory(IInventoryInitData overridingData)
        {
            var inventory = MakeInventory();
            InventoryInitializer initializer = new InventoryInitializer(buildingKit.ItemFactory, true);
            initializer.InitializeInventory(inventory, overridingData);
            return inventory;
        }

        /// <summary>
        /// An empty template slot is skipped, so nothing is worn for that slot.
        /// </summary>
        private void CloneArmor(CharInventory destinationInventory, ArmorSlot templateSlot)
        {
            if (templateSlot.WornItem != null)
            {
                destinationInventory.WearArmor(templateSlot.WornItem.Clone(), true);
            }
        }

        private CharInventory templateInventory;
        private InventoryBuildingKit buildingKit;
        private INaturalWeaponParameterSet naturalWeaponParams;
    }
}
