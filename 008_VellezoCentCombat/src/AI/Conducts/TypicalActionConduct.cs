/*
 * Collects the values that AI code reads through ITypicalActionConduct to weight ordinary actions
 * against an opponent. Flat integer weights apply when a condition holds: the opponent is at full
 * Stance, the Attitude is non-attacking, an inferiority penalty applies, the target is defending,
 * the performer is preparing, or reach superiority is denied. Float multipliers scale measured
 * quantities such as the relevant factor, Stance and skill differences, missing Stance and low
 * morale. The tooltips on the Stance thresholds assume Discouraged lies below Optimal; the asset
 * does not check that order.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Conducts
{
    [CreateAssetMenu(fileName = "Action Conduct", menuName = "Cent/Combat/AI/Typical Action Conduct")]
    public class TypicalActionConduct : ScriptableObject, ITypicalActionConduct
    {
        [SerializeField]
        [Tooltip("If the Stance of the enemy is above this value, the weight gets a progressive penalty")]
        private int enemyStanceOptimal;

        /// <summary>
        /// With Discouraged at 30 and Optimal at 60, the two tooltips put an enemy Stance of 45 in
        /// the no-penalty band and 70 in the progressive-penalty band.
        /// </summary>
        [SerializeField]
        [Tooltip("If the Stance of the enemy is equal to or above this value and below Optimal, the weight gets no penalty")]
        private int enemyStanceDiscouraged;

        [SerializeField]
        private int enemyStanceMinimum;

        [SerializeField]
        [Tooltip("Weight applied when the opponent's Stance is Max")]
        private int fullStanceEnemyWeight;

        [SerializeField]
        [Tooltip("Weight applied when the Attitude in use has a negative Attack Modifier")]
        private int nonAttackingAttitudeWeight;

        [SerializeField]
        [Tooltip("Weight applied if an inferiority condition that increases the penalties of the perfomer in case of failure is met. For example the performer has inferior INT and attempts a Trick.")]
        private int inferiorityPenaltyWeight;

        [SerializeField]
        [Tooltip("Weight applied if the target is currently in Defensive Focus")]
        private int targetIsDefendingWeight;

        [SerializeField]
        [Tooltip("Weight applied if the performer is currently in Prepare Attack")]
        private int preparingAttackWeight;

        [SerializeField]
        [Tooltip("Weight applied if the performer's Confined-Exempt Reach Superiority is Denied")]
        private int cersdWeight;

        [SerializeField]
        [Tooltip("Multiplies the relevant factor (an attribute, a skill, ecc) for this Attitude to influence the weight")]
        private float relevantFactorMultiplier;

        [SerializeField]
        private float stanceDifferenceMultiplier;

        /// <summary>
        /// Kept apart from the positive multiplier so each sign of the skill difference can be
        /// scaled differently; a difference of -5 with a multiplier of 2 gives a product of -10.
        /// </summary>
        [SerializeField]
        [Tooltip("Multiplies the difference (only if negative) between the attack skill of the performer and the defense skill of the target to influence the weight. A positive value here will *lower* the weight if the difference is negative.")]
        private float negativeSkillDifferenceMultiplier;

        [SerializeField]
        [Tooltip("Multiplies the difference (only if positive) between the attack skill of the performer and the defense skill")]
        private float positiveSkillDifferenceMultiplier;

        [SerializeField]
        [Tooltip("Applied only when it is the last action of the turn for the performer and the opponent lacks Stance (multiplies the missing Stance)")]
        private float mustInteractMultiplier;

        /// <summary>
        /// Unlike the other multipliers this one is an int, so only whole-number values can be set
        /// on the asset.
        /// </summary>
        [SerializeField]
        private int fatigueLevelMultiplier;

        [SerializeField]
        private float lowMoraleMultiplier;

        public int EnemyStanceOptimal => enemyStanceOptimal;
        public int EnemyStanceDiscouraged => enemyStanceDiscouraged;
        public int EnemyStanceMinimum => enemyStanceMinimum;
        public int FullStanceEnemyWeight => fullStanceEnemyWeight;
        public int NonAttackingAttitudeWeight => nonAttackingAttitudeWeight;
        public int InferiorityPenaltyWeight => inferiorityPenaltyWeight;
        public int TargetIsDefendingWeight => targetIsDefendingWeight;
        public int PreparingAttackWeight => preparingAttackWeight;
        public float RelevantFactorMultiplier => relevantFactorMultiplier;
        public float StanceDifferenceMultiplier => stanceDifferenceMultiplier;
        public float NegativeSkillDifferenceMultiplier => negativeSkillDifferenceMultiplier;
        public float PositiveSkillDifferenceMultiplier => positiveSkillDifferenceMultiplier;
        public float MustInteractMultiplier => mustInteractMultiplier;
        public int FatigueLevelMultiplier => fatigueLevelMultiplier;
        public float LowMoraleMultiplier => lowMoraleMultiplier;
        public int CersdWeight => cersdWeight;

        private void OnValidate()
        {
        }
    }
}
