/*
 * Remembers the last type filter applied to an item container and reapplies it on request.
 * GetAllContainedItems clears the filter and GetItemsByType sets it. GetCurrentlySelectedItems
 * reuses the current filter, and SetContainer swaps the source while keeping it.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Items
{
  public class ItemTypeSelector
  {
    private IItemRetrievalContainer container;
    private ItemType? currentType;

    public ItemTypeSelector(IItemRetrievalContainer container, ItemType? currentType = null)
    {
      this.container = container;
      this.currentType = currentType;
    }

    public void SetContainer(IItemRetrievalContainer container)
    {
      this.container = container;
    }

    public IReadOnlyCollection<IItem> GetCurrentlySelectedItems()
    {
      return RetrieveItems();
    }

    public IReadOnlyCollection<IItem> GetAllContainedItems()
    {
      currentType = null;
      return RetrieveItems();
    }

    public IReadOnlyCollection<IItem> GetItemsByType(ItemType itemType)
    {
      currentType = itemType;
      return RetrieveItems();
    }

    /// <summary>
    /// Copies results into a new list, so callers never receive the container's own collection,
    /// which ItemRetrievalContainerSimple would otherwise hand back.
    /// </summary>
    private IReadOnlyCollection<IItem> RetrieveItems()
    {
      List<IItem> retrievedItems = new List<IItem>();

      if (currentType == null)
      {
        retrievedItems.AddRange(container.GetAllContainedItems());
      }
      else
      {
        retrievedItems.AddRange(container.GetItemsByType(currentType.Value));
      }

      return retrievedItems;
    }
  }
}
