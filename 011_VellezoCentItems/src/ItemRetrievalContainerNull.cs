/*
 * Container with no items: both queries return a new empty list and ignore the requested type.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Items
{
  public class ItemRetrievalContainerNull : IItemRetrievalContainer
  { 
    public IReadOnlyCollection<IItem> GetAllContainedItems()
    {
      return Enumerable.Empty<IItem>().ToList();
    }

    public IReadOnlyCollection<IItem> GetItemsByType(ItemType itemType)
    {
      return Enumerable.Empty<IItem>().ToList();
    }
  }
}
