/*
 * Keeps one item on a game object and raises ItemChanged on every assignment, including null or
 * the same item.
 */
using UnityEngine;
using Vellezo.Cent.Items;

namespace Vellezo.Cent.Items
{
  public class ItemCarrier : MonoBehaviour
  {
    private IItem containedItem = null;
    public event System.EventHandler ItemChanged = null;

    public IItem ContainedItem
    {
      get
      {
        return containedItem;
      }
      set
      {
        containedItem = value;
        ItemChanged?.Invoke(this, System.EventArgs.Empty);
      }
    }
  }
}
