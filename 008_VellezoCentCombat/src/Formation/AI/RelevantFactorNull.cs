/*
 * Relevant factor for orders whose weight ignores the engagement; it always returns 0.
 */
using Vellezo.Cent.Combat.Formation.Battalions;

namespace Vellezo.Cent.Combat.Formation.AI
{
    public class RelevantFactorNull : IRelevantFactor
    {
        public int RelevantFactorValue(Battalion performer, Battalion opponent)
        {
            return 0;
        }
    }
}
