/*
 * Inspector-edited settings for armor bypass rolls: base difficulty, skill thresholds and divisors
 * for normal and soft spot strikes, and weapon accuracy and reach multipliers.
 * UnpassableDifficulty is fixed in code at 1000 rather than serialized. ArmorBypassCalculator
 * reads these settings to classify difficulties and build roll modifiers.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Armor
{
    public class ArmorBypassConfiguration : ScriptableObject, IArmorBypassConfiguration
    {
        /// <summary>
        /// ArmorBypassCalculator negates this into the roll modifiers, so a larger value makes
        /// bypassing harder.
        /// </summary>
        [Header("Cover parameters")]
        [Tooltip("The base difficulty of bypassing armor where armor is present at all")]
        [SerializeField]
        private int baseDifficulty;

        /// <summary>
        /// Example: level 10, divisor 3 and weapon skill 16 give a bypass bonus of (16-10)/3 = 2.
        /// </summary>
        [Header("Skill parameters")]
        [Tooltip("At this skill level or below, no bonus to bypass armor")]
        [SerializeField]
        private int normalUnskilledLevel;

        /// <summary>
        /// Used as an integer divisor, so a value of zero makes the bonus calculation throw.
        /// </summary>
        [Tooltip(
            "For each normalSkillPointsDivisor points above normalUnskilledLevel, bypass modifier is increased by 1")]
        [SerializeField]
        private int normalSkillPointsDivisor;

        [Space(10)]
        [Tooltip("Used in soft spot attacks; at this skill level or below, no bonus to bypass armor")]
        [SerializeField]
        private int softSpotUnskilledLevel;

        [Tooltip(
            "Used is soft spot attacks; for each softSpotSkillPointsDivisor points above softSpotUnskilledLevel, bypass modifier is increased by 1")]
        [SerializeField]
        private int softSpotSkillPointsDivisor;

        [Header("Weapon parameters")]
        [Tooltip("Weapon accuracy is multiplied by this parameter and added to the modifier")]
        [SerializeField]
        private int weaponAccuracyMultiplier;

        /// <summary>
        /// ArmorBypassCalculator multiplies weapon reach by this value and subtracts the product.
        /// </summary>
        [Tooltip("Weapon accuracy is multiplied by this parameter and subtracted from the modifier")]
        [SerializeField]
        private int weaponReachMultiplier;


        public int BaseDifficulty => baseDifficulty;


        /// <summary>
        /// Any difficulty at or above this counts as impossible, and ArmorBypassChecker rolls with
        /// its negation to choose the armor hit.
        /// </summary>
        public int UnpassableDifficulty => 1000;


        public int NormalUnskilledLevel => normalUnskilledLevel;


        public int NormalSkillPointDivisor => normalSkillPointsDivisor;


        public int SoftSpotUnskilledLevel => softSpotUnskilledLevel;


        public int SoftSpotSkillPointDivisor => softSpotSkillPointsDivisor;


        public int WeaponAccuracyMultiplier => weaponAccuracyMultiplier;


        public int WeaponReachMultiplier => weaponReachMultiplier;


        private void OnValidate()
        {
        }
    }
}
