/*
 * Relevant factor that always returns 0, so the relevant-factor weight is always zero.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class RelevantFactorNull : IRelevantFactor
    {
        public int RelevantFactorValue(IFighter performer)
        {
            return 0;
        }
    }
}
