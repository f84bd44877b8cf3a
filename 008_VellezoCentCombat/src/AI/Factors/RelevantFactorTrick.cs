/*
 * Scores trickery as the integer average of effective intellect and awareness, minus 50; intellect
 * 61 and awareness 50 give 55, then 5.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class RelevantFactorTrick : IRelevantFactor
    {
        public int RelevantFactorValue(IFighter performer)
        {
            var attributes = performer.Character.EffectiveAttributes;
            return (attributes.Intellect + attributes.Awareness) / 2 - 50;
        }
    }
}
