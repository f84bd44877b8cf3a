/*
 * Inspector-set asset holding the three numbers ExpertiseCostCalculator reads: base cost, base
 * threshold and high-cost divisor.
 */
using Vellezo.Cent.Common.Attributes;

using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    public class ExpertiseCostConfiguration : ScriptableObject, IExpertiseCostConfiguration
    {
        [SerializeField, Tooltip("The base cost of an Expertise increase")]
        private int baseCost;

        [SerializeField, Tooltip("The amount of Expertise improvements per Ability for which the base cost applies")]
        private int baseThreshold;

        /// <summary>
        /// Used as an integer divisor. With zero here, any cost past the threshold throws
        /// DivideByZeroException, and with 1 the cost equals the increase number.
        /// </summary>
        [SerializeField, Tooltip("Assignments beyond the base threshold have a cost equal to their value divided by this divisor")]
        private int highCostDivisor;

        public int BaseCost => baseCost;
        public int BaseThreshold => baseThreshold;
        public int HighCostDivisor => highCostDivisor;

        private void OnValidate()
        {
            this.TriggerOnValidate();
        }
    }
}
