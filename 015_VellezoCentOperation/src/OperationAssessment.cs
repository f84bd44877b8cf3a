using Vellezo.Cent.CharacterSuperstructure.Expertise;

namespace Vellezo.Cent.Operation
{
    /// <summary>
    /// Assesses the Operation at its end: the player earns the bonus expertise only when the
    /// battle goals reached meet the minimum target.
    /// </summary>
    public class OperationAssessment
    {
        private int minBattleGoalsTarget;
        private IExpertiseReward expertiseRewardPlayer;
        private IExpertiseReward expertiseRewardTroop;

        public OperationAssessment(int minBattleGoalsTarget, IExpertiseReward expertiseRewardPlayer, IExpertiseReward expertiseRewardTroop)
        {
            this.minBattleGoalsTarget = minBattleGoalsTarget;
            this.expertiseRewardPlayer = expertiseRewardPlayer;
            this.expertiseRewardTroop = expertiseRewardTroop;
        }

        /// <summary>
        /// Below the target the bonus points are left out (shown as zero extra points).
        /// </summary>
        public IExpertiseReward GetExpertisePlayer(GoalCount goalCount)
        {
            if (goalCount.BattleGoalsReached >= minBattleGoalsTarget)
            {
                return expertiseRewardPlayer;
            }
            return new ExpertiseRewardPlain(expertiseRewardPlayer.Total - expertiseRewardPlayer.BonusPoints, 0, expertiseRewardPlayer.BonusUnavailable);
        }

        public IExpertiseReward GetExpertiseTroop()
        {
            return expertiseRewardTroop;
        }
    }
}
