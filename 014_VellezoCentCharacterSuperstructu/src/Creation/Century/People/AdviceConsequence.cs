/*
 * Immutable pair of a nurturing bonus and an opinion penalty, the kinds of values
 * AdviceCalculator's CalculateBonus and CalculatePenalty return.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AdviceConsequence
    {
        private readonly int nurturingBonus;
        private readonly int opinionPenalty;

        public AdviceConsequence(int nurturingBonus, int opinionPenalty)
        {
            this.nurturingBonus = nurturingBonus;
            this.opinionPenalty = opinionPenalty;
        }

        public int NurturingBonus => nurturingBonus;

        public int OpinionPenalty => opinionPenalty;
    }    
}
