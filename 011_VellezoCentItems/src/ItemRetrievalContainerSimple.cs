/*
 * Answers queries from a collection given at construction. Whole-collection requests return that
 * same instance; type queries return a new list of the matching items in source order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Items
{
  public class ItemRetrievalContainerSimple : IItemRetrievalContainer
  {
    private IReadOnlyCollection<IItem> items;

    public ItemRetrievalContainerSimple(IReadOnlyCollection<IItem> items)
    {
      this.items = items;
    }

    public IReadOnlyCollection<IItem> GetAllContainedItems()
    {
      return items;
    }

    public IReadOnlyCollection<IItem> GetItemsByType(ItemType itemType)
    {
      return items.Where(a => a.ItemType == itemType).ToList();
    }
  }
}
