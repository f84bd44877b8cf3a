/*
 * Scores effective strength relative to 50; strength 70 yields 20, and strength 40 yields -10.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class RelevantFactorStrength : IRelevantFactor
    {
        public int RelevantFactorValue(IFighter performer)
        {
            return performer.Character.EffectiveAttributes.Strength - 50;
        }
    }
}
