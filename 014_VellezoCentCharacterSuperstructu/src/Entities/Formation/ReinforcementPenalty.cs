/*
 * Result of ApplyWeakening: which kind of weakening was applied and how much Caesar opinion XP was
 * removed. The loss is stored as the amount removed and negated only when it is displayed.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class ReinforcementPenalty
    {
        private ReinforcementWeakeningType weakeningType;

        private int opinionCaesarLoss;

        public ReinforcementPenalty(ReinforcementWeakeningType weakeningType, int opinionCaesarLoss)
        {
            this.weakeningType = weakeningType;
            this.opinionCaesarLoss = opinionCaesarLoss;
        }

        // Getters

        public ReinforcementWeakeningType WeakeningType => this.weakeningType;

        public int OpinionCaesarLoss => this.opinionCaesarLoss;
    }
}
