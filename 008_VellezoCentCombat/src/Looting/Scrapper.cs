/*
 * Prices an item the looter cannot use by multiplying its value by the configured sell multiplier.
 */
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Items;

namespace Vellezo.Cent.Combat.Looting
{
    public class Scrapper
    {
        private ISellPriceConfiguration sellSettings;

        public Scrapper(ISellPriceConfiguration sellSettings)
        {
            this.sellSettings = sellSettings;
        }

        public int GetScrapMoney(IItem item)
        {
            // The product goes to MathHelper.AccurateFloor to give a whole amount of money.
            return MathHelper.AccurateFloor(item.Value() * sellSettings.SellMultiplier);
        }
    }
}
