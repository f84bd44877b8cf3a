/*
 * Bundles the shop catalog and the fun tracker into one object, so the trading model and
 * controller reach both through a single reference.
 */
using Vellezo.Cent.Camp.Trading.Misc;
using Vellezo.Cent.Camp.Trading.Shop;

namespace Vellezo.Cent.Camp.Trading
{
    public class TradingCampStorage
    {
        private ShopCatalog shopCatalog;
        private FunTracker funTracker;

        public TradingCampStorage(ShopCatalog shopCatalog, FunTracker funTracker)
        {
            this.shopCatalog = shopCatalog;
            this.funTracker = funTracker;
        }

        public ShopCatalog ShopCatalog => shopCatalog;

        public FunTracker FunTracker => funTracker;
    }
}
