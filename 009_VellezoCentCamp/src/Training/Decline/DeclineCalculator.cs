/*
 * Computes an ability's decline from the gap between its current and base levels, using the tier
 * with the highest minimum not above that gap.
 */
using System.Linq;

namespace Vellezo.Cent.Camp.Training.Decline
{
    public class DeclineCalculator
    {
        private readonly IDeclineTable table;

        public DeclineCalculator(IDeclineTable table)
        {
            this.table = table;
        }

        public int CalculateDecline(int currentAbility, int baseAbility)
        {
            int distance = currentAbility - baseAbility;

            AbilityDeclineTier tier = GetTier(distance);
            // With current 12 and base 5 the distance is 7; a tier with minimum 5, basic 2 and
            // step 3 gives 2 + 2 * 3 = 8.
            return tier.BasicDecline + (distance - tier.MinDistance) * tier.Step;
        }

        private AbilityDeclineTier GetTier(int distance)
        {
            AbilityDeclineTier bestFit = table.Tiers.Where(s => s.MinDistance <= distance)
                                                    .OrderByDescending(s => s.MinDistance)
                                                    .FirstOrDefault();

            // When no minimum fits, for example a negative distance, the lowest tier is used, so
            // the step term goes negative. An empty table throws InvalidOperationException.
            if (bestFit == null)
            {
                bestFit = table.Tiers.OrderBy(s => s.MinDistance).First();
            }

            return bestFit;
        }
    }
}
