/*
 * Pairs an item with a price; both are fixed at construction and only read afterward.
 */
using UnityEngine;

namespace Vellezo.Cent.Items
{
  public class PricedItem
  {
    int price;
    IItem item;
    public PricedItem(int price, IItem item)
    {
      this.price = price;
      this.item = item;
    }

    public int Price
    {
      get { return price; }
    }

    public IItem Item
    {
      get { return item; }
    }

  }
}
