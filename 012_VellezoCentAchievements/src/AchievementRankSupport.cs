/*
 * Decides whether a player's rank counts as promoted, using the configured lowest status.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;

namespace Vellezo.Cent.Achievements
{
    public class AchievementRankSupport
    {
        private IAchievementConfiguration settings;

        public AchievementRankSupport(IAchievementConfiguration settings)
        {
            this.settings = settings;
        }

        public bool AboveMinimumRank(ICenturionRank currentRank)
        {
            // The comparison is strict; with a lowest status of 3, status 3 returns false and 4
            // returns true.
            return currentRank.Status > settings.PlayerRankLowestStatus;
        }
    }
}
