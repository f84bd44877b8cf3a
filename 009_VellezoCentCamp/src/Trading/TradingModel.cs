/*
 * Holds what a trading session works on: the camp storage and the shopper's money pouch. Both are
 * kept as passed references, so changes made elsewhere show through.
 */
using Vellezo.Cent.Characters.Inventory;

namespace Vellezo.Cent.Camp.Trading
{
    public class TradingModel
    {
        private TradingCampStorage tradingCampData;
        private MoneyPouch shopperMoney;

        public TradingModel(TradingCampStorage tradingCampData, MoneyPouch shopperMoney)
        {
            this.tradingCampData = tradingCampData;
            this.shopperMoney = shopperMoney;
        }

        public TradingCampStorage TradingCampData => tradingCampData;

        public MoneyPouch ShopperMoney => shopperMoney;
    }
}
