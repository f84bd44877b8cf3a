/*
 * Code-built IExpertiseReward with fixed values. Unlike the asset version, BonusUnavailable is set
 * by the caller independently of BonusPoints and defaults to false. Total includes the bonus
 * either way.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    public class ExpertiseRewardPlain : IExpertiseReward
    {
        public ExpertiseRewardPlain(
            int basePoints,
            int bonusPoints, bool bonusUnavailable = false
        )
        {
            BasePoints = basePoints;
            BonusPoints = bonusPoints;
            BonusUnavailable = bonusUnavailable;
        }

        public int BasePoints { get; private set; }
        public int BonusPoints { get; private set; }
        public int Total => BasePoints + BonusPoints;
        public bool BonusUnavailable { get; private set; }
    }
}
