/*
 * Adjusts one turn's foraging supplies with a two-stage group check for a military unit. The two
 * decipherers turn the unit's morale and fatigue into integer modifiers. The current disposition's
 * difficulty change is subtracted from their sum. That total is added to each
 * attribute-minus-difficulty value before the value goes to the shared dice roller. Intellect is
 * rolled first, and Awareness is rolled only after Intellect succeeds.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public class CollectiveCheckPerformer
    {
        private MilitaryUnit centuryUnit;
        private ICollectiveCheckConfiguration settings;
        private MoraleDecipherer moraleDecipherer;
        private FatigueDecipherer fatigueDecipherer;

        public CollectiveCheckPerformer(
            MilitaryUnit centuryUnit, 
            ICollectiveCheckConfiguration settings,
            MoraleDecipherer moraleDecipherer,
            FatigueDecipherer fatigueDecipherer)
        {
            this.centuryUnit = centuryUnit;
            this.settings = settings;
            this.moraleDecipherer = moraleDecipherer;
            this.fatigueDecipherer = fatigueDecipherer;
        }

        /// <summary>
        /// There are three outcomes. If Intellect fails, the failure multiplier applies. If both
        /// rolls succeed, the success multiplier applies. If Intellect succeeds but Awareness
        /// fails, the supplies come back unchanged. Example: Intellect 5, intellect difficulty 3,
        /// morale +1, fatigue -2 and disposition change 1 give 5 - 3 + (1 - 2 - 1) = 0, and 0 is
        /// what RollDice receives.
        /// </summary>
        public float CollectiveCheck(float turnSupplies, IDispositionConfiguration currentDisposition)
        {
            IRandom rng = RandomLocator.RandomGenerator;

            // Calculate modifiers
            int moraleModifier = moraleDecipherer.GetMoraleModifier(centuryUnit.Morale.CurrentMorale);
            int fatigueModifier = fatigueDecipherer.GetFatigueModifier(centuryUnit.Fatigue.FatigueLevel());
            int totalModifier = moraleModifier + fatigueModifier;
            totalModifier -= currentDisposition.CollectiveDifficultyChange;

            // First check Intellect
            int intellectRollResult = centuryUnit.EffectiveAttributes.Intellect - settings.DifficultyIntellect;
            intellectRollResult += totalModifier;
            if (rng.RollDice(intellectRollResult).IsSuccessful)
            {
                // Then check Awareness
                int awarenessRollResult = centuryUnit.EffectiveAttributes.Awareness - settings.DifficultyAwareness;
                awarenessRollResult += totalModifier;
                if (rng.RollDice(awarenessRollResult).IsSuccessful)
                {
                    turnSupplies *= settings.SuppliesMultiplierSuccess;
                }
            }
            else
            {
                turnSupplies *= settings.SuppliesMultiplierFailure;
            }

            return turnSupplies;
        }
    }
}
