/*
 * Exposes the shop catalog as a read-only item container. Listing every item returns the catalog's
 * merged copy. A lookup by type filters the armor list for the three armor slots and builds a new
 * list. Weapons, shields and ornaments come back as the catalog's own lists, so later adds or
 * removes show through those results.
 */
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Armors;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Camp.Trading.Shop
{
    public class ItemRetrievalContainerShop : IItemRetrievalContainer
    {
        private ShopCatalog catalog;

        public ItemRetrievalContainerShop(ShopCatalog catalog)
        {
            this.catalog = catalog;
        }

        public IReadOnlyCollection<IItem> GetAllContainedItems()
        {
            return catalog.GetFullCatalog();
        }

        public IReadOnlyCollection<IItem> GetItemsByType(ItemType itemType)
        {
            IReadOnlyCollection<IItem> itemsOfType;

            // Melee weapons map to the whole weapon list with no filtering, as do shields and
            // ornaments to theirs.
            switch (itemType)
            {
                case ItemType.TorsoArmor:
                    itemsOfType = catalog.Armors.Where(a => a.ItemType == ItemType.TorsoArmor).ToList();
                    break;
                case ItemType.Helmet:
                    itemsOfType = catalog.Armors.Where(a => a.ItemType == ItemType.Helmet).ToList();
                    break;
                case ItemType.Leggings:
                    itemsOfType = catalog.Armors.Where(a => a.ItemType == ItemType.Leggings).ToList();
                    break;
                case ItemType.WeaponMelee:
                    itemsOfType = catalog.Weapons;
                    break;
                case ItemType.Shield:
                    itemsOfType = catalog.Shields;
                    break;
                case ItemType.Ornament:
                    itemsOfType = catalog.Ornaments;
                    break;
                // Any other type value throws ArgumentException rather than returning an empty
                // collection.
                default:
                    throw new ArgumentException("Unknown item type", nameof(itemType));
            }

            return itemsOfType;
        }
    }
}
