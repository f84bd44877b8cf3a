/*
 * Holds one combat commitment as an inspector-authored asset that implements ICommitment. Each
 * tuning value is a serialized field returned unchanged by a read-only property, so nothing here
 * computes or validates. Several divisors use 0 as a sentinel meaning "use the default" or "off",
 * as their tooltips say. Anything dividing by one of them must test for 0 first, because integer
 * division by zero throws.
 */
using UnityEngine;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments
{

    public class Commitment : ScriptableObject, ICommitment
    {

        [SerializeField]
        LocalizableText description = default;

        [Space(10)]
        [SerializeField]
        [Tooltip("The positional value of this commitment. The higher the more intense the commitment")]
        int level = default;
        [SerializeField]
        int initiativeModifier = default;
        [SerializeField]
        int momentumModifier = default;
        [SerializeField]
        int advantageAttModifier = default;
        [SerializeField]
        int advantageDefModifier = default;
        [SerializeField]
        [Tooltip("Overrides the default DSP divisor used to calculate a formation's Clash Capacity. If 0, it uses the default")]
        int disciplineDivisor = default;
        [SerializeField]
        [Tooltip("Adds Bravery divided by this value to a formation's Clash Capacity. If 0, no bonus for Bravery is used")]
        int braveryDivisor = default;
        [SerializeField]
        [Tooltip("Quickness divisor used for Clash on First impact. A value of 0 means that Quickness is not applied at all")]
        int quicknessFirstImpactDivisor = default;

        [SerializeField]
        [Tooltip("Bravery required to use this Commitment without a penalty. 0 means no requirement")]
        int braveryRequirement = default;

        [SerializeField]
        [Tooltip("Fatigue cost applied to the formation as a whole")]
        int fatigueCostFormation = default;
        [SerializeField]
        [Tooltip("Fatigue cost applied to individuals in the front line")]
        int fatigueCostFrontLine = default;

        /// <summary>
        /// ImbalanceTooltipText.CommitmentVariation formats this value with prependPlus set, so
        /// both positive and negative values are meaningful to the player.
        /// </summary>
        [SerializeField]
        int imbalanceVariation = default;

        /// <summary>
        /// Unlike the neighbouring divisors, no tooltip says what 0 means for this one.
        /// </summary>
        [SerializeField]
        int frontDefenseDivisor = default;

        [SerializeField]
        [Tooltip("The High Ground bonus to Clash Capacity, if present, is divided by this value if this Commitment is in use. 0 means no divisor")]
        int highGroundDivisor = default;

        /// <summary>
        /// A float field left unset in the inspector stays 0, which gives a multiplier of 0 rather
        /// than 1.
        /// </summary>
        [SerializeField]
        float advantageDamageMultiplier = default;

        [SerializeField]
        [Tooltip("Level of expectations that must be met in individual Combat. 0 means no expectations")]
        int expectations = default;

        /// <summary>
        /// Each read calls GetLocalizedText again, because nothing is cached in this class.
        /// </summary>
        public string Description => description.GetLocalizedText();

        public int Level => level;
        public int InitiativeModifier => initiativeModifier;
        public int MomentumModifier => momentumModifier;
        public int AdvantageAttModifier => advantageAttModifier;
        public int AdvantageDefModifier => advantageDefModifier;
        public int DisciplineDivisor => disciplineDivisor;
        public int BraveryDivisor => braveryDivisor;
        public int QuicknessFirstImpactDivisor => quicknessFirstImpactDivisor;

        public int BraveryRequirement => braveryRequirement;

        public int FatigueCostFormation => fatigueCostFormation;
        public int FatigueCostFrontLine => fatigueCostFrontLine;

        public int ImbalanceVariation => imbalanceVariation;

        public int FrontDefenseDivisor => frontDefenseDivisor;
        public int HighGroundDivisor => highGroundDivisor;

        public float AdvantageDamageMultiplier => advantageDamageMultiplier;
        public int Expectations => expectations;

    }
}
