/*
 * Turns an item's base value into a shop price. A buy price passes the value through the player's
 * attribute influence. A sell price multiplies the value by the configured sell multiplier and
 * converts the result to an int through MathHelper.AccurateFloor.
 */
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Items;

namespace Vellezo.Cent.Camp.Trading.Shop
{
    public class ShopPriceCalculator
    {

        private AttributePriceApplier attributePriceApplier;
        private ISellPriceConfiguration sellPriceSettings;

        public ShopPriceCalculator(AttributePriceApplier attributePriceApplier, ISellPriceConfiguration sellPriceSettings)
        {
            this.attributePriceApplier = attributePriceApplier;
            this.sellPriceSettings = sellPriceSettings;
        }

        public int CalculateBuy(IItem item)
        {
            // The buy price depends only on the value and the attribute applier; the sell settings
            // play no part.
            return attributePriceApplier.GetInfluencedPrice(item.Value());
        }

        public int CalculateSell(IItem item)
        {
            return MathHelper.AccurateFloor(item.Value() * sellPriceSettings.SellMultiplier);
        }

    }
}
