/*
 * Shop screen contract. It raises PricedItem events for buy requests, buy confirmations and sales,
 * an IItem event for comparisons, and requests to list shop or stash content in full or by
 * ItemType. It displays catalog and stash items and comparisons, and it either reports that money
 * is insufficient or allows the buy of an item.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Display;

namespace Vellezo.Cent.Camp.Trading.Shop {
    public interface IShopView {

        event EventHandler<PricedItem> BuyRequested;

        event EventHandler<PricedItem> BuyConfirmed;

        event EventHandler<PricedItem> SellConfirmed;

        event EventHandler<IItem> ComparisonRequested;

        event EventHandler FullContentShopRequested;

        event EventHandler FullContentStashRequested;

        event EventHandler<ItemType> ContentByTypeShopRequested;

        event EventHandler<ItemType> ContentByTypeStashRequested;

        void DisplayShop( IReadOnlyCollection<PricedItem> catalogItems );

        void DisplayBuyerStash( IReadOnlyCollection<PricedItem> stashItems );

        void ShowMoneyInsufficient( PricedItem itemBuying );

        void AllowBuy( PricedItem itemBuying );

        void DisplayItemComparison( ItemComparison comparison );
    }
}
