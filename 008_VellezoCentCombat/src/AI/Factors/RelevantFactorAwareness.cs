/*
 * Scores effective awareness relative to 50, so 70 gives 20 and 30 gives -20.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    internal class RelevantFactorAwareness : IRelevantFactor
    {
        public int RelevantFactorValue(IFighter performer)
        {
            return performer.Character.EffectiveAttributes.Awareness - 50;
        }
    }
}
