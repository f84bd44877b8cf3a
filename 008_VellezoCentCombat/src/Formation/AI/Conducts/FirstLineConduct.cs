/*
 * Holds the two tuning values FirstLineSelector combines into a chance of taking the first line.
 * That chance is the base probability minus one reduction per fatigue level of the leader.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.AI.Conducts
{
    public class FirstLineConduct : ScriptableObject, IFirstLineConduct
    {
        [SerializeField]
        [Range(0f, 1f)]
        [Tooltip("Chance that first line will be selected, short of other factors")]
        private float firstLineProbability;

        /// <summary>
        /// Example: base 0.8 and reduction 0.25 give a chance of 0.3 at fatigue level 2, and 0.8 -
        /// 4 × 0.25 = -0.2 at level 4.
        /// </summary>
        [SerializeField]
        [Range(0f, 1f)]
        [Tooltip("For each Fatigue Level accumulated, the probability to be in the first line is reduced by this amount")]
        private float reductionPerFatigueLevel;

        public float FirstLineProbability
        {
            get
            {
                return firstLineProbability;
            }
        }

        public float ReductionPerFatigueLevel
        {
            get
            {
                return reductionPerFatigueLevel;
            }
        }
    }
}
