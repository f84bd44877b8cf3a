/*
 * Picks the highest-ranked promotion a character qualifies for from a fixed set of requirements,
 * each wrapped in its own PromotionChecker at construction.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Promotion
{
    public class PromotionSelector
    {
        private int maxJump;
        private List<PromotionChecker> checkers;
        public PromotionSelector(int maxJump,
                                 IReadOnlyCollection<IPromotionRequirement> promotionsAvailable)
        {
            this.maxJump = maxJump;
            this.checkers = new List<PromotionChecker>();
            foreach (IPromotionRequirement promReq in promotionsAvailable)
            {
                var checker = new PromotionChecker(promReq);
                checkers.Add(checker);
            }
        }

        public bool TryGetBestSatisfied(ICenturionRank rank, int opinionCaesar, int valorPlayer, int valorCentury,
                                        out IPromotionRequirement bestReqSatisfied)
        {
            // The filter keeps targets at most maxJump status above the current rank. For example,
            // at status 2 with maxJump 1, targets of status 3 are tried, 4 is skipped, and 1 or 2
            // pass the filter but fail IsPromotable as not higher. Ties in status keep
            // construction order.
            foreach (PromotionChecker c in checkers.Where(c => rank.Status + maxJump >= c.Requirement.Rank.Status)
                                                   .OrderByDescending(rc => rc.Requirement.Rank.Status))//colui che garantisce una promozione maggiore va per primo
            {
                // The first promotable checker in this order is the best one, so the loop stops
                // there.
                if (c.IsPromotable(rank, opinionCaesar, valorPlayer, valorCentury))
                {
                    bestReqSatisfied = c.Requirement;
                    return true;
                }
            }

            // The out value is null whenever the result is false.
            bestReqSatisfied = null;
            return false;
        }
    }
}
