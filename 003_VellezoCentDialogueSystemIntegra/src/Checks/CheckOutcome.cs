/*
 * Holds the numbers of one resolved check and derives success from them: the ability score plus
 * the morale and fatigue modifiers must reach the difficulty. The constructor takes morale before
 * fatigue.
 */
namespace Vellezo.Cent.DialogueSystemIntegration.Checks
{
    public class CheckOutcome
    {
        private readonly int abilityScore;
        private readonly int fatigueModifier;
        private readonly int moraleModifier;
        private readonly int difficulty;

        public CheckOutcome(int abilityScore, int moraleModifier, int fatigueModifier, int difficulty)
        {
            this.abilityScore = abilityScore;
            this.moraleModifier = moraleModifier;
            this.fatigueModifier = fatigueModifier;
            this.difficulty = difficulty;
        }

        /// <summary>
        /// Ties count as success: score 10, morale -1 and fatigue -2 against difficulty 7 gives 7
        /// &gt;= 7.
        /// </summary>
        public bool IsSuccessful { get { return abilityScore + moraleModifier + fatigueModifier >= difficulty; } }

        public int AbilityScore { get { return abilityScore; } }

        public int MoraleModifier { get { return moraleModifier; } }

        public int FatigueModifier { get { return fatigueModifier; } }

        public int Difficulty { get { return difficulty; } }
    }
}
