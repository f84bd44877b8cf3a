/*
 * Connects the trading view to its model. The constructor subscribes to the tab selector's events,
 * shows the shopper's money, and then asks the selector to report the initial tab. Each tab
 * selection opens a new sub-view in the main view and has the matching factory build that tab's
 * logic from the camp data.
 */
using Vellezo.Cent.Camp.Trading.Misc;
using Vellezo.Cent.Camp.Trading.Shop;
using System;

namespace Vellezo.Cent.Camp.Trading
{
    public class TradingController
    {
        private ITradingView view;
        private TradingModel model;
        private TradingSubControllerFactorySet subControllerFactories;

        public TradingController(ITradingView view, TradingModel model, TradingSubControllerFactorySet subControllerFactories)
        {
            this.view = view;
            this.model = model;
            this.subControllerFactories = subControllerFactories;

            // Handlers must be attached before OnInitialOpening below, or the first selection
            // event would fire with no listener and no tab would open.
            view.TabSelector.ShopSelected += TabSelector_ShopSelected;
            view.TabSelector.MiscSelected += TabSelector_MiscSelected;

            view.DisplayMoney(model.ShopperMoney);

            view.TabSelector.OnInitialOpening();
        }

        private void TabSelector_ShopSelected(object sender, EventArgs e)
        {
            // OpenShop clears the previous tab and returns a fresh instance, so the shop is
            // rebuilt on every switch to it.
            IShopView shopView = view.OpenShop();
            subControllerFactories.ShopFactory.MakeShop(model.TradingCampData.ShopCatalog, shopView);
        }

        private void TabSelector_MiscSelected(object sender, EventArgs e)
        {
            ITradingMiscView tradingMisc = view.OpenMisc();
            subControllerFactories.MiscFactory.MakeTradingMisc(model.TradingCampData.FunTracker, tradingMisc);
        }
    }
}
