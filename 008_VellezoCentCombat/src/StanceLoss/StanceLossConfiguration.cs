/*
 * Holds designer-set Stance loss numbers as a Unity ScriptableObject asset. These are min/max
 * ranges for missed strikes, feints, bashes and missed bashes, the base loss and intellect divisor
 * for tricks, resistance coefficients, and the attack modifier thresholds for easy and very easy
 * attacks. Fields are private serialized values edited in the inspector and exposed read-only
 * through IStanceLossConfiguration for StanceLossProducer.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.StanceLoss
{
    public class StanceLossConfiguration : ScriptableObject, IStanceLossConfiguration
    {
        /// <summary>
        /// Min and max bound the Stance loss for a missed strike; StanceLossProducer passes them on
        /// unchanged as a range.
        /// </summary>
        [Header("Strike missed")]
        [SerializeField]
        private int strikeMissedLossMin = default;

        [SerializeField]
        private int strikeMissedLossMax = default;


        // ----------------------------------
        [Header("Feint")]
        [SerializeField]
        private int feintLossMin = default;

        /// <summary>
        /// Feint bounds are only a base; StanceLossProducer adds the sub-action's
        /// StanceLossIncrement min and max to them.
        /// </summary>
        [SerializeField]
        private int feintLossMax = default;


        /// <summary>
        /// Bash bounds likewise get the sub-action's StanceLossIncrement added per end.
        /// </summary>
        [Header("Bash")]
        [SerializeField]
        private int bashLossMin = default;

        [SerializeField]
        private int bashLossMax = default;


        /// <summary>
        /// Read as BashMissedLoss, to which StanceLossProducer adds the sub-action's
        /// FailureLossIncrement rather than its StanceLossIncrement.
        /// </summary>
        [Header("Knockdown missed")]
        [SerializeField]
        private int bashMissedLossMin = default;

        [SerializeField]
        private int bashMissedLossMax = default;


        // ----------------------------------
        [Header("Trick")]
        [SerializeField]
        [Tooltip("Base loss inflicted to the victim of a Trick." +
            " A value dependant on the performer's INT is added to this")]
        private int trickBaseLoss = default;

        /// <summary>
        /// Used in integer division: divisor 4 and INT 10 add 2 to the base. A value of 0 makes
        /// StanceLossProducer.TrickLossByIntellect throw DivideByZeroException.
        /// </summary>
        [SerializeField]
        [Tooltip("The performer's INT divided by this is added to the base Stance loss inflicted to the victim")]
        private int trickLossIntellectDivisor = default;


        // ----------------------------------
        [Header("Resist coefficients")]
        [SerializeField]
        [Range(0f, 1f)]
        private float feintResistedCoeff = default;

        /// <summary>
        /// Each coefficient is limited to the range 0 to 1 in the inspector, and StanceLossProducer
        /// returns it as it is.
        /// </summary>
        [SerializeField]
        [Range(0f, 1f)]
        private float bashResistedDefenderCoeff = default;

        [SerializeField]
        [Range(0f, 1f)]
        private float bashResistedAttackerCoeff = default;



        // ----------------------------------
        [Header("Loss reduction for failed Attacks")]
        [SerializeField]
        [Tooltip("If the attack modifier for a failed attack is at least equal to this value, the divisor of the " +
            "Stance loss for a failed Attack is increased by 1.")]
        private int easyAttack = default;

        /// <summary>
        /// The two thresholds are compared independently with &gt;=. If this one is set lower than
        /// EasyAttack, a modifier can reach it without reaching EasyAttack.
        /// </summary>
        [SerializeField]
        [Tooltip("If the attack modifier for a failed attack is at least equal to this value, the divisor of the " +
            "Stance loss for a failed Attack is increased by another 1.")]
        private int veryEasyAttack = default;



        public int StrikeMissedLossMin { get { return strikeMissedLossMin; } }

        public int StrikeMissedLossMax { get { return strikeMissedLossMax; } }



        public int FeintLossMin { get { return feintLossMin; } }

        public int FeintLossMax { get { return feintLossMax; } }


        public int BashLossMin { get { return bashLossMin; } }

        public int BashLossMax { get { return bashLossMax; } }


        public int BashMissedLossMin { get { return bashMissedLossMin; } }

        public int BashMissedLossMax { get { return bashMissedLossMax; } }



        public int TrickBaseLoss { get { return trickBaseLoss; } }

        public int TrickLossIntellectDivisor { get { return trickLossIntellectDivisor; } }



        public float FeintResistedCoeff { get { return feintResistedCoeff; } }

        public float BashResistedDefenderCoeff { get { return bashResistedDefenderCoeff; } }

        public float BashResistedAttackerCoeff { get { return bashResistedAttackerCoeff; } }



        public int EasyAttack { get { return easyAttack; } }

        public int VeryEasyAttack { get { return veryEasyAttack; } }


        // ------------ UNITY EDITOR ------------
        private void OnValidate() { }
    }
}
