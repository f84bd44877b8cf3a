/*
 * Checks whether the player's erected altars jointly cover every deity in the configured deity
 * table. It also holds a first-altar flag that starts false and that callers can set.
 */
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;

namespace Vellezo.Cent.Achievements
{

    public class AchievementAltarSupport
    {
        private IAchievementConfiguration settings;
        private bool appliedFirstAltar;

        public AchievementAltarSupport(IAchievementConfiguration settings)
        {
            this.settings = settings;
            appliedFirstAltar = false;
        }
        public bool AppliedFirstAltar
        {
            get => appliedFirstAltar;
            set { appliedFirstAltar = value; }
        }

        /// <summary>
        /// Deity ids from all altars are pooled into one list before the check, so which altar
        /// holds a deity does not matter.
        /// </summary>
        public bool IsAltarFullSet(ErectedAltarsHistory erectedAltars)
        {
            var deityIds = new System.Collections.Generic.List<string>();

            foreach (var erectedAltar in erectedAltars.Altars)
            {
                deityIds.AddRange(erectedAltar.DeityIds);
            }

            return settings.DeityFullTable.HasAllDeities(deityIds);
        }
    }
}
