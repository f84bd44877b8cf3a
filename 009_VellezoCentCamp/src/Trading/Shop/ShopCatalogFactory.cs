/*
 * Builds a shop's stock for a given shopper rank from a table of entries set in the inspector.
 * MakeCatalog handles the four item categories in turn. For each one it keeps the entries whose
 * rank range contains the rank, turns each entry's data into an item through the ItemFactory, and
 * adds it to a new ShopCatalog in table order.
 */
using Vellezo.Cent.Items;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Shop
{

    public class ShopCatalogFactory : ScriptableObject
    {

        [SerializeField]
        private ShoppableItemsTable itemsTable;

        [SerializeField]
        private ItemFactory itemFactory;

        public ShopCatalog MakeCatalog(int shopperRank)
        {
            var catalog = new ShopCatalog();

            foreach (var armorData in FilterByRank(itemsTable.Armors, shopperRank).Select(a => a.ArmorData))
            {
                catalog.AddArmor(itemFactory.MakeArmor(armorData));
            }

            foreach (var weaponData in FilterByRank(itemsTable.Weapons, shopperRank).Select(a => a.WeaponData))
            {
                catalog.AddWeapon(itemFactory.MakeWeapon(weaponData));
            }

            foreach (var shieldData in FilterByRank(itemsTable.Shields, shopperRank).Select(a => a.ShieldData))
            {
                catalog.AddShield(itemFactory.MakeShield(shieldData));
            }

            foreach (var ornamentData in FilterByRank(itemsTable.Ornaments, shopperRank).Select(a => a.OrnamentData))
            {
                catalog.AddOrnament(itemFactory.MakeOrnament(ornamentData));
            }

            return catalog;
        }

        private System.Collections.Generic.IEnumerable<T> FilterByRank<T>(System.Collections.Generic.IEnumerable<T> inputList, int shopperRank) where T : ShoppableItem
        {
            // Keeps entries with Min <= rank <= Max, both ends inclusive. For example, a range of
            // 2..4 admits ranks 2, 3 and 4 but not 1 or 5. A range whose Min is above its Max
            // admits no rank.
            return inputList.Where(a => a.RankStatusRange.Min <= shopperRank && !(a.RankStatusRange.Max < shopperRank));
        }

    }

}
