using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.AI.Conducts;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.AI
{
    /// <summary>
    /// Decides by chance whether a battalion puts itself in the first line.
    /// </summary>
    public class FirstLineSelector
    {
        private IFirstLineConduct conduct;

        /// <summary>
        /// Set the Conduct that defines this selector of the first line
        /// </summary>
        /// <param name="conduct">First Line Conduct</param>
        public FirstLineSelector(IFirstLineConduct conduct)
        {
            this.conduct = conduct;
        }

        /// <summary>
        /// The battalion selects itself to be in the first line by some logic
        /// </summary>
        /// <param name="cravenStatus">Craven data in this engagement for this battalion</param>
        /// <param name="leaderFatigue">Fatigue of the leader of this battalion</param>
        public bool SelectFirstLine(CravenTracker cravenStatus, Fatigue leaderFatigue)
        {
            // A look-ahead penalty forces the first line, with no roll and no fatigue check.
            if (cravenStatus.IsLookAheadPenalty())
            {
                return true;
            }
            // Each fatigue level lowers the chance linearly. For example, probability 0.8 with 0.1
            // per level at fatigue level 3 rolls against 0.5.
            float fatigueReduction = leaderFatigue.FatigueLevel() * conduct.ReductionPerFatigueLevel;
            float selectFirstLineProbability = conduct.FirstLineProbability - fatigueReduction;
            return RandomLocator.RandomGenerator.Roll(selectFirstLineProbability);
        }
    }
}
