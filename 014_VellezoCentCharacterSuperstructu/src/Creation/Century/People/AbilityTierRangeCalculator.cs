/*
 * Turns a tier id and a nurturing score into the alteration range applied to an ability. It looks
 * up the tier's range settings by id and falls back to the average range when no tier matches. It
 * then shifts both ends of the base range by the same bonus: the score divided by a sign-specific
 * divisor.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AbilityTierRangeCalculator
    {
        private IReadOnlyCollection<IAbilityTierConfiguration> tiers;
        private IAbilityTierRangeConfiguration averageRange;

        public AbilityTierRangeCalculator(IPeopleGenerationConfiguration settings)
        {
            tiers = settings.TierSettings;
            averageRange = settings.AverageRange;
        }

        public MinMaxInt CalculateRange(string tierId, int nurturingScore)
        {
            var tierRangeSetting = tiers.FirstOrDefault(t => t.Id == tierId);
            var rangeSource = tierRangeSetting != null ? tierRangeSetting.RangeSettings : averageRange;

            return GetRange(rangeSource, nurturingScore);            
        }

        private MinMaxInt GetRange(IAbilityTierRangeConfiguration tierRangeSetting, int nurturingScore)
        {
            // A score of zero or below uses the negative divisor, and a zero divisor throws.
            // Integer division truncates toward zero: score 7 with divisor 3 gives +2, and base
            // (-2, 5) becomes (0, 7); score -7 with divisor 4 gives -1.
            int nurturingDivisor = nurturingScore > 0 ? tierRangeSetting.NurturingDivisorPositive : tierRangeSetting.NurturingDivisorNegative;
            int nurturingBonus = nurturingScore / nurturingDivisor;
            MinMaxInt range = tierRangeSetting.BaseAlterationRange;
            int min = range.Min + nurturingBonus;
            int max = range.Max + nurturingBonus;

            return new MinMaxInt(min, max);
        }
    }   
}
