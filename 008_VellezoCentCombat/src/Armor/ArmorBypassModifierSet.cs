/*
 * Immutable bundle of the five modifiers for an armor bypass roll, whose total is their plain sum.
 */
namespace Vellezo.Cent.Combat.Armor
{
    // Outcomes when dice roll is needed
    public class ArmorBypassModifierSet
    {
        private readonly int baseDifficulty;

        private readonly int armorModifier; // negative value

        /// <summary>
        /// ArmorBypassCalculator computes this from skill above the unskilled level, so it can be
        /// negative.
        /// </summary>
        private readonly int skillBonus;

        private readonly int accuracyModifier; // positive value

        private readonly int reachModifier; // negative value


        public ArmorBypassModifierSet(int baseDifficulty, int armorModifier, int skillBonus, int accuracyModifier,
            int reachModifier)
        {
            this.baseDifficulty = baseDifficulty;
            this.armorModifier = armorModifier;
            this.skillBonus = skillBonus;
            this.accuracyModifier = accuracyModifier;
            this.reachModifier = reachModifier;
        }


        /// <summary>
        /// When built by ArmorBypassCalculator, this holds the base difficulty already negated.
        /// </summary>
        public int BaseDifficulty => baseDifficulty;


        public int ArmorDifficulty => armorModifier;


        public int SkillBonus => skillBonus;


        public int AccuracyModifier => accuracyModifier;


        public int ReachModifier => reachModifier;


        /// <summary>
        /// Example: base -2, armor -3, skill 1, accuracy 2 and reach -1 give a total of -3.
        /// </summary>
        public int TotalModifier =>
            baseDifficulty + armorModifier + skillBonus + accuracyModifier +
            reachModifier;
    }
}
