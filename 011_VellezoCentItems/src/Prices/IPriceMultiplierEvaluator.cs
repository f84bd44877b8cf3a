/*
 * Turns an item's offsets from standard for bypass difficulty, penalties and quality, and its
 * splendor, into float price multipliers.
 */
namespace Vellezo.Cent.Items.Prices
{
    public interface IPriceMultiplierEvaluator
    {
        float CalculateBypassDifficultyMultiplier(int differenceFromStandard);
        float CalculatePenaltiesMultiplier(int differenceFromStandard);
        float CalculateQualityMultiplier(int differenceFromStandard);
        float CalculateSplendorMultiplier(int itemSplendor);
    }
}
