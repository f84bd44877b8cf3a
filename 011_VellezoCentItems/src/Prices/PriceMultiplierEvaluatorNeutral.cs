/*
 * Evaluator that returns 1 for every multiplier whatever the input, so items that use it keep
 * their base price; combined through PriceUtils, each 1 adds no offset.
 */
namespace Vellezo.Cent.Items.Prices
{
    public class PriceMultiplierEvaluatorNeutral : PriceMultiplierEvaluatorAbstract, IPriceMultiplierEvaluator
    {
        public override float CalculateBypassDifficultyMultiplier(int differenceFromStandard)
        {
            return 1;
        }

        public override float CalculatePenaltiesMultiplier(int differenceFromStandard)
        {
            return 1;
        }

        public override float CalculateQualityMultiplier(int differenceFromStandard)
        {
            return 1;
        }

        public override float CalculateSplendorMultiplier(int itemSplendor)
        {
            return 1;
        }
    }
}
