/*
 * Classifies an armor bypass difficulty as impossible, sure, or needing a roll. For the roll case
 * it builds the roll's modifiers from configuration plus weapon skill, accuracy and reach. Soft
 * spot strikes use their own unskilled level and skill divisor.
 */
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Armor
{
    public class ArmorBypassCalculator
    {
        private IArmorBypassConfiguration settings;


        public ArmorBypassCalculator(IArmorBypassConfiguration settings)
        {
            this.settings = settings;
        }


        public PotentialOutcomes PossibleOutcome(int bypassDifficulty)
        {
            // Order matters here: a difficulty at or above the unpassable threshold is impossible
            // before the non-positive test is reached.
            if (bypassDifficulty >= settings.UnpassableDifficulty)
            {
                return PotentialOutcomes.Impossible;
            }

            if (bypassDifficulty <= 0)
            {
                return PotentialOutcomes.Sure;
            }

            return PotentialOutcomes.Roll;
        }


        public ArmorBypassModifierSet BypassModifier(int bypassDifficulty, int weaponSkill, int weaponReach,
            int weaponAccuracy, bool isSoftSpotStrike)
        {
            int normalUnskilledLevel = isSoftSpotStrike
                ? settings.SoftSpotUnskilledLevel
                : settings.NormalUnskilledLevel;
            int divisor = isSoftSpotStrike
                ? settings.SoftSpotSkillPointDivisor
                : settings.NormalSkillPointDivisor;

            // Integer division truncates toward zero. For example, skill 14, unskilled level 10
            // and divisor 3 give a bonus of 1. Skill below the unskilled level gives a negative or
            // zero bonus, and a zero divisor throws.
            int skillBonus = (weaponSkill - normalUnskilledLevel) / divisor;
            int accuracyModifier = weaponAccuracy * settings.WeaponAccuracyMultiplier;
            int reachModifier = -weaponReach * settings.WeaponReachMultiplier;

            // Base and armor difficulties are negated, so higher difficulties lower the total roll
            // modifier.
            return new ArmorBypassModifierSet(
                -settings.BaseDifficulty,
                -bypassDifficulty,
                skillBonus,
                accuracyModifier,
                reachModifier);
        }
    }
}
