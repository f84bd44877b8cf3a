/*
 * Scores effective quickness relative to 50; quickness 60 yields 10, and quickness 45 yields -5.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class RelevantFactorQuickness : IRelevantFactor
    {
        public int RelevantFactorValue(IFighter performer)
        {
            return performer.Character.EffectiveAttributes.Quickness - 50;
        }
    }
}
