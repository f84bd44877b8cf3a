/*
 * Exposes a character inventory's stash through IItemRetrievalContainer by passing both queries
 * straight to the inventory: all stash items, or only those of one ItemType.
 */
using Vellezo.Cent.Items;
using System.Collections.Generic;

namespace Vellezo.Cent.Characters.Inventory
{
    public class ItemRetrievalContainerInventory : IItemRetrievalContainer
    {
        public ItemRetrievalContainerInventory(CharInventory inventory)
        {
            this.inventory = inventory;
        }

        #region IItemRetrievalContainer
        public IReadOnlyCollection<IItem> GetAllContainedItems()
        {
            return inventory.GetFullStash();
        }

        public IReadOnlyCollection<IItem> GetItemsByType(ItemType itemType)
        {
            return inventory.GetStashByType(itemType);
        }
        #endregion

        private CharInventory inventory;
    }
}
