using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.CharacterSuperstructure.Finance
{
    /// <summary>
    /// Prices in this class are influenced by buyer's attributes
    /// </summary>
    public class AttributePriceApplier
    {
        /// <summary>
        /// Read on every price query, so Charisma changes affect later prices right away.
        /// </summary>
        private IAttributeSet buyerFullAttributes;
        private IAttributePriceConfiguration settings;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="buyerFullAttributes">Attributes of the entity buying</param>
        public AttributePriceApplier(IAttributeSet buyerFullAttributes, IAttributePriceConfiguration settings)
        {
            this.buyerFullAttributes = buyerFullAttributes;
            this.settings = settings;
        }

        /// <summary>
        /// Gets the sale price
        /// </summary>
        /// <returns>Price after influence</returns>
        public int GetInfluencedPrice(int originalPrice)
        {
            // Charisma 50 leaves the price unchanged; with factor 0.01 and Charisma 60, 100
            // becomes floor(100 × 0.9) = 90. Charisma below 50 raises the price, and a large
            // enough factor can drive it to zero or below.
            return MathHelper.AccurateFloor(originalPrice * (1 - ((buyerFullAttributes.Charisma - 50) * settings.CharismaFactor)));
        }
    }
}
