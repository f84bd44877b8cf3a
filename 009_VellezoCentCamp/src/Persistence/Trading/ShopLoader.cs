using System.Linq;
using Vellezo.Cent.Camp.Trading.Shop;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Database;
using Vellezo.Cent.Items.Equipment;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using UnityEngine;

namespace Vellezo.Cent.Camp.Persistence.Trading
{
  /// <summary>
  /// Produces the inner state of a catalog or shop by reading from a list of IDs.
  /// </summary>
  public class ShopLoader : ScriptableObject
  {
    [SerializeField]
    private ItemFactory itemFactory;
    [SerializeField]
    private ItemDatabase itemDB;

    /// <summary>
    /// Reads a list of IDs and puts them in a ShopCatalog.
    /// </summary>
    /// <param name="catalog">The catalog to be populated</param>
    /// <param name="catalogRecord">The catalog IDs to be interpreted</param>
    public void LoadShopCatalog(ShopCatalog catalog, ShopCatalogRecord catalogRecord)
    {
      // The catalog is emptied first, so the loaded result contains only the items in the record.
      catalog.Reset();
      // Every item goes through the same shop storer, which places it in the catalog according to
      // its own item type.
      IItemStorer itemStorer = new ItemStorerShop(catalog);
      // Categories are loaded in a fixed order: armors, weapons, shields, then ornaments. Each id
      // is looked up in the database and made into a new stateful item.
      foreach (string id in catalogRecord.Armors)
      {
        IItem itemStateful = itemFactory.MakeArmor(itemDB.GetArmor(id));
        itemStateful.StoreItem(itemStorer);
      }
      foreach (string id in catalogRecord.Weapons)
      {
        IItem itemStateful = itemFactory.MakeWeapon(itemDB.GetWeapon(id));
        itemStateful.StoreItem(itemStorer);
      }
      foreach (string id in catalogRecord.Shields)
      {
        IItem itemStateful = itemFactory.MakeShield(itemDB.GetShield(id));
        itemStateful.StoreItem(itemStorer);
      }
      foreach (string id in catalogRecord.Ornaments)
      {
        IItem itemStateful = itemFactory.MakeOrnament(itemDB.GetOrnament(id));
        itemStateful.StoreItem(itemStorer);
      }
    }

    /// <summary>
    /// Is called on component OnValidate.
    /// </summary>
    private void OnValidate()
    {
    }
  }
}
