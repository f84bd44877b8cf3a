/*
 * Bundles the attribute price settings and the sell price settings used for shop pricing.
 */
using Vellezo.Cent.CharacterSuperstructure.Finance;

namespace Vellezo.Cent.Camp.Trading.Shop {
    public interface IShopPriceConfiguration {

        IAttributePriceConfiguration AttributePriceSettings { get; }

        ISellPriceConfiguration SellPriceSettings { get; }
    }
}
