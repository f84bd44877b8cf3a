/*
 * Designer-edited asset that holds the stress rules read by StressCalculator and the tooltips:
 * workload tiers, the penalty threshold and range, the Intellect divisor, and melee intensity
 * cutoffs with their stress amounts.
 */
using System.Collections.Generic;
using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Stress
{
    public class StressConfiguration : ScriptableObject, IStressConfiguration
    {
        /// <summary>
        /// Looked up by exact Workload with the first match winning, so a duplicate workload hides
        /// every later tier.
        /// </summary>
        [SerializeField] private StressTier[] stressTiers;
        [SerializeField, Tooltip("Starting from this Stress value, training is penalized")]
        private int stressPenaltyThreshold;
        [SerializeField, Tooltip("The minimum and maximum percentage of training penalty due to Stress. Minimum is applied at Threshold value, maximum when Stress reaches its limit")]
        private MinMaxInt trainingEfficiencyReduction;
        [SerializeField, Tooltip("The amount of INT of the formation Leader above the median value divided by this reduces the Stress increase for extra slots usage. If the leader's INT is below the median value, the Stress accumulation is actually increased")]
        private int stressReductionByIntSpan;
        [Header("Melee"),
        SerializeField, Tooltip("Melee training Intensity that is considered high")]
        private int meleeHigh;
        [SerializeField, Tooltip("Melee training Intensity that is considered highest")]
        private int meleeHighest;
        [SerializeField, Tooltip("Stress produced by each type of Melee training with high Intensity")]
        private int stressMeleeHigh;
        [SerializeField, Tooltip("Stress produced by each type of Melee training with highest Intensity")]
        private int stressMeleeHighest;


        public IReadOnlyCollection<StressTier> StressTiers { get { return stressTiers; } }
        public int StressPenaltyThreshold { get { return stressPenaltyThreshold; } }
        public MinMaxInt TrainingEfficiencyReduction { get { return trainingEfficiencyReduction; } }
        public int StressReductionByIntSpan { get { return stressReductionByIntSpan; } }
        public int MeleeHigh { get { return meleeHigh; } }
        public int MeleeHighest { get { return meleeHighest; } }
        public int StressMeleeHigh { get { return stressMeleeHigh; } }
        public int StressMeleeHighest { get { return stressMeleeHighest; } }


        // Called automatically in the editor when any change is detected
        private void OnValidate()
        {
        }
    }
}
