/*
 * ScriptableObject base for price multiplier evaluators, so a concrete evaluator can be created as
 * an asset and referenced from item data; it declares the four multiplier calculations as
 * abstract.
 */
using UnityEngine;

namespace Vellezo.Cent.Items.Prices
{
    public abstract class PriceMultiplierEvaluatorAbstract : ScriptableObject, IPriceMultiplierEvaluator
    {
        public abstract float CalculateBypassDifficultyMultiplier(int differenceFromStandard);
        public abstract float CalculatePenaltiesMultiplier(int differenceFromStandard);
        public abstract float CalculateQualityMultiplier(int differenceFromStandard);
        public abstract float CalculateSplendorMultiplier(int itemSplendor);
    }
}
