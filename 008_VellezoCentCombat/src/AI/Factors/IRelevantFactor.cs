/*
 * Reduces one fighter, the performer, to a single integer factor value.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public interface IRelevantFactor
    {
        int RelevantFactorValue(IFighter performer);
    }
}
