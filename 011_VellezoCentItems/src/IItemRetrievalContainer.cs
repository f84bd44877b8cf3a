/*
 * Reads items from a container, either all of them or only those of one ItemType.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Items
{
    public interface IItemRetrievalContainer
    {
        IReadOnlyCollection<IItem> GetAllContainedItems();
        IReadOnlyCollection<IItem> GetItemsByType(ItemType itemType);
    }
}
