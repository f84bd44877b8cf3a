/*
 * Classifies decoration ids as armillae or torques and tests whether a decoration case holds every
 * crown in the configured full set. The id lists are built once in the constructor from the
 * configuration, so later configuration changes are not seen.
 */
using System.Linq;
using Vellezo.Cent.CharacterSuperstructure.Deeds;

namespace Vellezo.Cent.Achievements
{
    public class AchievementDecorationSupport
    {
        private IAchievementConfiguration settings;
        private string[] armillaeIds;
        private string[] torquesIds;
        private string[] crownFullSetIds;


        public AchievementDecorationSupport(IAchievementConfiguration settings)
        {
            this.settings = settings;
            armillaeIds = new string[]
            {
                    settings.DecorationArmillaeBronzeId,
                    settings.DecorationArmillaeSilverId,
                    settings.DecorationArmillaeGoldId
            };
            torquesIds = new string[]
            {
                    settings.DecorationTorquesSilverId,
                    settings.DecorationTorquesGoldId
            };
            crownFullSetIds = new string[]
            {
                    settings.DecorationCrownGoldId,
                    settings.DecorationCrownVallaryId,
                    settings.DecorationCrownMuralId,
                    settings.DecorationCrownCivicId
            };
        }

        public bool IsArmillae(string decorationId)
        {
            return armillaeIds.Contains(decorationId);
        }
        public bool IsTorques(string decorationId)
        {
            return torquesIds.Contains(decorationId);
        }
        /// <summary>
        /// Each of the four crown ids must match some entry whose quantity is above zero. For
        /// example, with gold, vallary and mural present but civic at quantity 0, the result is
        /// false.
        /// </summary>
        public bool IsCrownFullSet(DecorationCase decorationCase)
        {
            var quantities = decorationCase.GetQuantities();

            return crownFullSetIds.All(c => quantities.Any(q => q.Decoration.Id == c && q.Quantity > 0));
        }
    }
}
