/*
 * Pairs the shop and misc factories as read-only fields, so the controller receives both tab
 * factories through a single constructor argument.
 */
namespace Vellezo.Cent.Camp.Trading
{
    public class TradingSubControllerFactorySet
    {
        private readonly Shop.ShopFactory shopFactory;
        private readonly Misc.TradingMiscFactory miscFactory;

        public TradingSubControllerFactorySet(Shop.ShopFactory shopFactory, Misc.TradingMiscFactory miscFactory)
        {
            this.shopFactory = shopFactory;
            this.miscFactory = miscFactory;
        }

        public Shop.ShopFactory ShopFactory => shopFactory;

        public Misc.TradingMiscFactory MiscFactory => miscFactory;
    }
}
