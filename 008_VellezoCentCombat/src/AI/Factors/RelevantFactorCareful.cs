/*
 * Scores caution as 50 minus effective bravery minus the aggressiveness fixed at construction;
 * bravery 30 with aggressiveness 10 gives 10, and braver fighters go negative.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class RelevantFactorCareful : IRelevantFactor
    {
        private readonly int aggressiveness;

        public RelevantFactorCareful(int aggressiveness)
        {
            this.aggressiveness = aggressiveness;
        }
        
        public int RelevantFactorValue(IFighter performer)
        {
            return 50 - performer.Character.EffectiveAttributes.Bravery - aggressiveness;
        }
    }
}
