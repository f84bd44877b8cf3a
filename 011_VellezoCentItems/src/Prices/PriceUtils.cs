/*
 * Combines multipliers additively by summing each one's offset from 1; 1.2, 0.9 and 1 give 1.1,
 * and no arguments give 1.
 */
namespace Vellezo.Cent.Items.Prices
{
    public static class PriceUtils
    {
        public static float CombinePriceMultipliers(params float[] multipliers)
        {
            float totalOffset = 1;
            foreach (float multi in multipliers)
            {
                totalOffset += multi - 1;
            }
            return totalOffset;
        }
    }
}
