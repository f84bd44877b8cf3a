/*
 * Holds the state and rules of one shop session between a catalog and the buyer's inventory. Each
 * side has a type selector for listing items and a storer for moving them. Every list handed out
 * is wrapped as PricedItem, with buy prices on the shop side and sell prices on the stash side.
 * Buying and selling move the item, adjust the buyer's money and then raise TransactionCompleted.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Items.Equipment;
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.Camp.Trading.Shop
{

    public class ShopModel
    {

        /// <summary>
        /// The same inventory supplies the money and backs both the stash selector and the stash
        /// storer.
        /// </summary>
        private CharInventory buyerInventory;

        private ItemTypeSelector selectorByTypeShop;
        private ItemTypeSelector selectorByTypeStash;

        private IItemStorer storerShop;
        private IItemStorer storerStash;

        private ShopPriceCalculator priceCalculator;

        public ShopModel(ShopCatalog catalog, CharInventory buyerInventory, ShopPriceCalculator priceCalculator)
        {

            this.buyerInventory = buyerInventory;
            this.priceCalculator = priceCalculator;

            selectorByTypeShop = new ItemTypeSelector(new ItemRetrievalContainerShop(catalog));
            selectorByTypeStash = new ItemTypeSelector(new ItemRetrievalContainerInventory(buyerInventory));

            storerShop = new ItemStorerShop(catalog);
            storerStash = new ItemStorerStash(buyerInventory);

        }

        public IReadOnlyCollection<PricedItem> GetCurrentlySelectedCatalog()
        {
            // Prices are computed fresh on every call, and a new list is returned each time.
            return ApplyBuyPrice(selectorByTypeShop.GetCurrentlySelectedItems());
        }

        public IReadOnlyCollection<PricedItem> GetFullCatalog()
        {
            return ApplyBuyPrice(selectorByTypeShop.GetAllContainedItems());
        }

        public IReadOnlyCollection<PricedItem> GetCatalogByType(ItemType itemType)
        {
            return ApplyBuyPrice(selectorByTypeShop.GetItemsByType(itemType));
        }

        public IReadOnlyCollection<PricedItem> GetCurrentlySelectedStash()
        {
            return ApplySellPrice(selectorByTypeStash.GetCurrentlySelectedItems());
        }

        public IReadOnlyCollection<PricedItem> GetFullStash()
        {
            return ApplySellPrice(selectorByTypeStash.GetAllContainedItems());
        }

        public IReadOnlyCollection<PricedItem> GetStashByType(ItemType itemType)
        {
            return ApplySellPrice(selectorByTypeStash.GetItemsByType(itemType));
        }

        public bool HasEnoughMoney(PricedItem itemBuying)
        {
            // Cash equal to the price is enough; for example, 100 cash buys an item priced 100.
            return buyerInventory.Money.Cash >= itemBuying.Price;
        }

        public void BuyItem(PricedItem itemBuying)
        {
            // Stores the item in the stash before removing it from the shop, then charges the
            // price the PricedItem carries, which was fixed when the list was built.
            itemBuying.Item.StoreItem(storerStash);
            itemBuying.Item.RemoveItem(storerShop);
            buyerInventory.Money.ChangeMoney(-itemBuying.Price);
            // Raised with null args only after the money has changed, so listeners see the
            // finished transaction.
            TransactionCompleted?.Invoke(this, null);
        }

        public void SellItem(PricedItem itemSelling)
        {
            // Mirror of BuyItem: the shop takes the item and the buyer is credited its sell price.
            // No funds check applies.
            itemSelling.Item.StoreItem(storerShop);
            itemSelling.Item.RemoveItem(storerStash);
            buyerInventory.Money.ChangeMoney(itemSelling.Price);
            TransactionCompleted?.Invoke(this, null);
        }

        public ItemComparison CompareItem(IItem item)
        {
            // A null item skips the equipped comparison and yields an ItemComparison with both
            // parts null.
            if (item != null)
            {
                return item.CompareToEquipped(new EquipmentComparatorSlot(buyerInventory));
            }
            return new ItemComparison(null, null);
        }

        /// <summary>
        /// Keeps the input order; an empty input gives an empty list.
        /// </summary>
        private IReadOnlyCollection<PricedItem> ApplyBuyPrice(IEnumerable<IItem> items)
        {

            var result = new List<PricedItem>();

            foreach (IItem item in items)
            {
                int finalPrice = priceCalculator.CalculateBuy(item);
                result.Add(new PricedItem(finalPrice, item));
            }

            return result;

        }

        private IReadOnlyCollection<PricedItem> ApplySellPrice(IEnumerable<IItem> items)
        {

            var result = new List<PricedItem>();

            foreach (IItem item in items)
            {
                int finalPrice = priceCalculator.CalculateSell(item);
                result.Add(new PricedItem(finalPrice, item));
            }

            return result;

        }
        
        public event EventHandler TransactionCompleted;

    }

}
