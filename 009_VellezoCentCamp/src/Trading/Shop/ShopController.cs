/*
 * Connects a shop view to its ShopModel. The view raises events for browsing, buying, selling and
 * comparing. The controller answers each one by querying or changing the model and pushing priced
 * item lists back to the view. Buying takes two steps: a request checked against the buyer's cash,
 * then a later confirmation that performs the purchase. Selling arrives already confirmed. After
 * each transaction both panels are redrawn from the model's current selection.
 */
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Display;
using System;

namespace Vellezo.Cent.Camp.Trading.Shop
{
    public class ShopController
    {

        private IShopView view;
        private ShopModel model;

        public ShopController(IShopView view, ShopModel model)
        {

            this.view = view;
            this.model = model;

            // Fills both panels before subscribing, so the view shows content even before the
            // player does anything.
            RefreshCurrentItemDisplays();
            
            view.FullContentShopRequested += View_FullContentShopRequested;
            view.ContentByTypeShopRequested += View_ContentByTypeShopRequested;
            view.FullContentStashRequested += View_FullContentStashRequested;
            view.ContentByTypeStashRequested += View_ContentByTypeStashRequested;

            view.BuyRequested += View_BuyRequested;
            view.BuyConfirmed += View_BuyConfirmed;
            view.SellConfirmed += View_SellConfirmed;
            view.ComparisonRequested += View_ComparisonRequested;

        }

        private void View_FullContentShopRequested(object sender, EventArgs e)
        {
            view.DisplayShop(model.GetFullCatalog());
        }

        private void View_ContentByTypeShopRequested(object sender, ItemType itemType)
        {
            view.DisplayShop(model.GetCatalogByType(itemType));
        }

        private void View_FullContentStashRequested(object sender, EventArgs e)
        {
            view.DisplayBuyerStash(model.GetFullStash());
        }

        private void View_ContentByTypeStashRequested(object sender, ItemType itemType)
        {
            view.DisplayBuyerStash(model.GetStashByType(itemType));
        }

        private void View_BuyRequested(object sender, PricedItem itemBuying)
        {
            // This only checks funds. The purchase itself waits for BuyConfirmed, which the view
            // raises once the buy is confirmed.
            if (model.HasEnoughMoney(itemBuying))
            {
                view.AllowBuy(itemBuying);
            }
            else
            {
                view.ShowMoneyInsufficient(itemBuying);
            }
        }

        private void View_BuyConfirmed(object sender, PricedItem itemBuying)
        {
            model.BuyItem(itemBuying);
            // Both panels are redrawn because a purchase changes both the shop's stock and the
            // buyer's stash, and prices are recomputed on each redraw.
            RefreshCurrentItemDisplays();
        }

        private void View_SellConfirmed(object sender, PricedItem itemSelling)
        {
            model.SellItem(itemSelling);
            RefreshCurrentItemDisplays();
        }

        private void View_ComparisonRequested(object sender, IItem itemToCompare)
        {
            // For a null item the model returns a comparison with both sides null instead of
            // throwing, and the view decides whether to show it.
            ItemComparison comparison = model.CompareItem(itemToCompare);
            view.DisplayItemComparison(comparison);
        }

        private void RefreshCurrentItemDisplays()
        {
            view.DisplayShop(model.GetCurrentlySelectedCatalog());
            view.DisplayBuyerStash(model.GetCurrentlySelectedStash());
        }

    }

}
