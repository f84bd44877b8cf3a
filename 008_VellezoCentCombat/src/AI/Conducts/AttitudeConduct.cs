/*
 * Stores inspector-edited tuning values that the AI uses to weigh one combat Attitude, and exposes
 * them read-only through the IAttitudeConduct properties. The class only holds the values and
 * never checks them, so the ranges the tooltips imply have to be kept by whoever edits the asset.
 * For example, the probability stored in inUseContinuity is expected to lie between 0 and 1.
 * Integer weights and float multipliers are kept apart by type, but how they combine is decided by
 * the code that reads the conduct.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Conducts {
    [CreateAssetMenu(fileName = "Attitude Conduct", menuName = "Cent/Combat/AI/Attitude Conduct")]
    public class AttitudeConduct : ScriptableObject, IAttitudeConduct {
        [SerializeField, Tooltip("Whether the Attitude can be used with no target present")]
        bool isNoTargetAllowed = default;
        [SerializeField, Tooltip("Whether the Attitude can be used during the Preliminary Round by the fighter who will act first in regular combat")]
        bool isPreliminaryFastestAllowed = default;
        [SerializeField, Tooltip("This value is always added to the weight of the Attitude")]
        int fixedWeight = default;
        [SerializeField, Tooltip("Value added to the weight of the Atitude when the current target (*not* necessarily the opponent with the highest Stance) has low Health")]
        int targetLowHealthWeight = default;
        [SerializeField, Tooltip("Weight applied if the performer's Confined-Exempt Reach Superiority is Denied")]
        int cersdWeight = default;
        [SerializeField, Tooltip("If it is not the first action of a turn, this weight is added to the Attitude in use")]
        int inUseWeight = default;
        /// <summary>
        /// Nothing here clamps this value, so an entry outside 0 to 1 is stored exactly as typed.
        /// </summary>
        [SerializeField, Tooltip("If it is not the first action of a turn, the Attitude in use is kept automatically with this probability")]
        float inUseContinuity = default;
        /// <summary>
        /// These four multipliers have no tooltip. Like the other fields, they are only stored and
        /// handed out through the matching properties.
        /// </summary>
        [SerializeField] float stanceDifferenceMultiplier = default;
        [SerializeField] float lackingStanceMultiplier = default;
        [SerializeField, Tooltip("Multiplies the relevant factor (an attribute, a skill, ecc) for this Attitude to influence the weight")]
        float relevantFactorMultiplier = default;
        [SerializeField] float fatigueLevelMultiplier = default;
        [SerializeField] float lowMoraleMultiplier = default;
        [SerializeField, Tooltip("Multiplies the Formation Attack to influence the weight of this Attitude, but only if it is negative. A positive value here will *lower* the weight if the Formation Attack is negative.")]
        float negativeFormationAttackMultiplier = default;
        [SerializeField, Tooltip("Multiplies the difference between the attacker and the defender's skill, but only if it is negative. A positive value here will *lower* the weight if the difference is negative.")]
        float negativeSkillDifferenceMultiplier = default;

        /// <summary>
        /// Every property is getter-only, so code that holds the asset through IAttitudeConduct can
        /// read the values but never set them. They change only through the serialized fields.
        /// </summary>
        public bool IsNoTargetAllowed { get => isNoTargetAllowed; }
        public bool IsPreliminaryFastestAllowed { get => isPreliminaryFastestAllowed; }
        public int FixedWeight { get => fixedWeight; }
        public int TargetLowHealthWeight { get => targetLowHealthWeight; }
        public int CersdWeight { get => cersdWeight; }
        public int InUseWeight { get => inUseWeight; }
        public float InUseContinuity { get => inUseContinuity; }
        public float StanceDifferenceMultiplier { get => stanceDifferenceMultiplier; }
        public float LackingStanceMultiplier { get => lackingStanceMultiplier; }
        public float RelevantFactorMultiplier { get => relevantFactorMultiplier; }
        public float FatigueLevelMultiplier { get => fatigueLevelMultiplier; }
        public float LowMoraleMultiplier { get => lowMoraleMultiplier; }
        public float NegativeFormationAttackMultiplier { get => negativeFormationAttackMultiplier; }
        public float NegativeSkillDifferenceMultiplier { get => negativeSkillDifferenceMultiplier; }

        private void OnValidate() {
        }
    }
}
