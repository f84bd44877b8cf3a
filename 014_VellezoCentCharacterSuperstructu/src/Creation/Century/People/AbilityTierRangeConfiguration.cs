/*
 * Asset holding one range rule: a base min/max alteration plus two divisors, one for positive
 * nurturing scores and one for zero or negative scores, read by AbilityTierRangeCalculator.
 */
using Vellezo.Cent.Common.General;
using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AbilityTierRangeConfiguration : ScriptableObject, IAbilityTierRangeConfiguration
    {
        [SerializeField,
        Tooltip("This is the normal alteration to the unit's Ability value, without Talent Nurturing")]
        private MinMaxInt baseAlterationRange;
        [SerializeField,
        Tooltip("If Talent Nurturing is positive, its value is divided by this to determine the bonus to the Base Alteration Range")]
        private int nurturingDivisorPositive;
        /// <summary>
        /// Also chosen when the score is exactly zero; it must be non-zero or the division throws.
        /// </summary>
        [SerializeField,
        Tooltip("If Talent Nurturing is negative, its value is divided by this to determine the penalty to the Base Alteration Range")]
        private int nurturingDivisorNegative;

        public MinMaxInt BaseAlterationRange => baseAlterationRange;

        public int NurturingDivisorPositive => nurturingDivisorPositive;

        public int NurturingDivisorNegative => nurturingDivisorNegative;

        private void OnValidate()
        {
        }
    }    
}
