/*
 * Configurable evaluator asset that turns an item's difference from a standard into a price
 * multiplier. Every public method routes through CalculateMultiplier. A difference of zero yields
 * 1, a positive difference scales linearly by a per-stat factor, and a negative one shrinks
 * geometrically by raising a per-stat power base to the size of the shortfall. The penalty
 * difference is negated first, because lighter penalties than standard should raise the price.
 */
using UnityEngine;

namespace Vellezo.Cent.Items.Prices
{
    public class PriceMultiplierEvaluator : PriceMultiplierEvaluatorAbstract, IPriceMultiplierEvaluator
    {
        [SerializeField, Tooltip("Price multiplier for above standard Quality")]
        private float quality;

        [SerializeField, Tooltip("Price multiplier for below standard Quality is calculated using this value as power base and the difference as exponent")]
        private float lowQualityPowerBase;

        [SerializeField, Tooltip("Price multiplier for Splendor")]
        private float splendor;

        [SerializeField, Tooltip("Price multiplier for Bypass Difficulty")]
        private float bypassDifficulty;

        [SerializeField, Tooltip("Price multiplier for Cover below standard is calculated using this value as power base and the difference as exponent")]
        private float lowBypassDifficultyPowerBase;

        [SerializeField, Tooltip("Price multiplier for lower than standard item penalties")]
        private float reducedPenalties;

        [SerializeField, Tooltip("Price multiplier for higher than standard item penalties is calculated using this value as power base and the difference as exponent")]
        private float increasedPenaltiesPowerBase;

        public override float CalculateQualityMultiplier(int differenceFromStandard)
        {
            return CalculateMultiplier(differenceFromStandard, quality, lowQualityPowerBase);
        }

        public override float CalculateSplendorMultiplier(int itemSplendor)
        {
            // Splendor passes 1 as the power base, so a negative splendor gives Mathf.Pow(1, n) =
            // 1 and never lowers the price.
            return CalculateMultiplier(itemSplendor, splendor, 1);
        }

        public override float CalculateBypassDifficultyMultiplier(int differenceFromStandard)
        {
            return CalculateMultiplier(differenceFromStandard, bypassDifficulty, lowBypassDifficultyPowerBase);
        }

        public override float CalculatePenaltiesMultiplier(int differenceFromStandard)
        {
            // A negative penalty difference means lighter penalties, so it is flipped into a
            // bonus; -2 with reducedPenalties 0.1 gives 1 + 2 * 0.1 = 1.2.
            return CalculateMultiplier(-differenceFromStandard, reducedPenalties, increasedPenaltiesPowerBase);
        }

        private float CalculateMultiplier(int differenceFromStandard, float positiveMult, float negativePowerBase )
        {
            if(differenceFromStandard == 0)
            {
                return 1;
            }
            if(differenceFromStandard > 0)
            {
                return 1 + differenceFromStandard * positiveMult;
            }
            // Only negative differences reach this line, so the exponent is positive; a base of
            // 0.8 and a difference of -2 give 0.8^2 = 0.64.
            return Mathf.Pow(negativePowerBase, -differenceFromStandard);
        }

        private void OnValidate()
        {
        }
    }
}
