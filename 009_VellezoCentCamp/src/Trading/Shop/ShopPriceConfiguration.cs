/*
 * Inspector-edited asset grouping the two settings a shop's prices need: attribute influence on
 * buying and the selling settings. ShopFactory passes the attribute part to an
 * AttributePriceApplier and the sell part straight to ShopPriceCalculator.
 */
using Vellezo.Cent.CharacterSuperstructure.Finance;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Shop
{

    public class ShopPriceConfiguration : ScriptableObject, IShopPriceConfiguration
    {

        [SerializeField]
        [Tooltip("Settings regarding the influence of Attributes on the buying price")]
        private AttributePriceConfiguration attributePriceSettings;

        [SerializeField]
        [Tooltip("Settings regarding the selling price")]
        private SellPriceConfiguration sellPriceSettings;

        public IAttributePriceConfiguration AttributePriceSettings
        {
            get { return this.attributePriceSettings; }
        }

        public ISellPriceConfiguration SellPriceSettings
        {
            get { return this.sellPriceSettings; }
        }

    }

}
