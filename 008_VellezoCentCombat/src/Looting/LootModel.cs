/*
 * Backs the loot screen for one Loot. It provides display info, lists stash items in full or by
 * type through a type selector over the loot's items, compares an item with the looter's
 * equipment, and finally moves items and money to the looter.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Items.Equipment;

namespace Vellezo.Cent.Combat.Looting
{
    public class LootModel
    {
        private Loot loot;
        private LootDisplayInfo displayInfo;
        private ItemTypeSelector stashSelectorByType;

        public LootModel(Loot loot)
        {
            this.loot = loot;
            displayInfo = new LootDisplayInfo(loot);
            // The selector is built once over the loot's item collection and serves both full and
            // per-type listings.
            stashSelectorByType = new ItemTypeSelector(new ItemRetrievalContainerSimple(this.loot.Items));
        }

        public LootDisplayInfo DisplayInfo { get => displayInfo; }

        /// <summary>
        /// Each item is stored in the looter's inventory stash through the item's own StoreItem,
        /// then the loot money is added to the looter's money.
        /// </summary>
        public void Assign()
        {
            IItemStorer storer = new ItemStorerStash(loot.Looter.Inventory);
            foreach (IItem i in loot.Items)
            {
                i.StoreItem(storer);
            }
            loot.Looter.Inventory.Money.ChangeMoney(loot.Money);
        }

        public IReadOnlyCollection<IItem> GetFullStash()
        {
            return stashSelectorByType.GetAllContainedItems();
        }

        public IReadOnlyCollection<IItem> GetStashByType(ItemType itemType)
        {
            return stashSelectorByType.GetItemsByType(itemType);
        }

        public ItemComparison CompareItem(IItem item)
        {
            if (item != null)
            {
                return item.CompareToEquipped(new EquipmentComparatorSlot(loot.Looter.Inventory));
            }
            else
            {
                // A null item gives a comparison with both sides null, so the view always gets an
                // object.
                return new ItemComparison(null, null);
            }
        }
    }
}
