/*
 * Asset holding AdviceCalculator's two tuning values: the multiplier for the optio's qualifying
 * stat, limited to 0..1 in the inspector, and the divisor for the Charisma-based penalty, which
 * must be non-zero.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AdviceConfiguration : ScriptableObject, IAdviceConfiguration
    {
        [SerializeField,
        Tooltip("The optio's relevant stat is multiplied by this value to calculate the bonus")]
        [Range(0, 1)]
        private float bonusMultiplier;

        [SerializeField,
        Tooltip("The opinion cost of the advice of the optio is divided by this value")]
        private int opinionPenaltyDivisor;

        public float BonusMultiplier => bonusMultiplier;
        public int OpinionPenaltyDivisor => opinionPenaltyDivisor;

        private void OnValidate()
        {
        }
    }    
}
