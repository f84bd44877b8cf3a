/*
 * Unity asset holding the grieving settings that GrievingCalculator reads: a base morale loss, a
 * logarithm base for casualties, a remaining-men figure that scales the loss, and the random range
 * for each person's share.
 */
using System;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.SystemAttributes;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class GrievingConfiguration : ScriptableObject, IGrievingConfiguration
    {
        [SerializeField] private Int32 baseMoraleLoss;
        
        /// <summary>
        /// Used as the base of Mathf.Log, so it must be greater than 1 to give a finite loss.
        /// </summary>
        [SerializeField, Tooltip("When this number of casualties is grieved at once, Morale loss is doubled. The loss grows logarithmically using this number as base")]
        private Int32 casualtiesToDouble;
        
        /// <summary>
        /// Integer-divided by the remaining men: 40 with 20 remaining gives a multiplier of 2, so
        /// the charged loss is three times the logarithmic loss.
        /// </summary>
        [SerializeField, Tooltip("When this number of remaining men is left in the century, Morale loss is doubled. When half this number remains, it is tripled, when one third remains, it is quadrupled and so on.")]
        private Int32 remainingMenToDouble;
        
        [MinMaxFloatRange(0, 2), SerializeField, Tooltip("The minimum and maximum coefficients randomly applied to the Century loss to calculate the loss of each single Century Person")]
        private MinMaxFloat personLossCoefficients;


        public Int32 BaseMoraleLoss => baseMoraleLoss;
        
        public Int32 CasualtiesToDouble => casualtiesToDouble;
        
        public Int32 RemainingMenToDouble => remainingMenToDouble;

        public MinMaxFloat PersonLossCoefficients => personLossCoefficients;


        private void OnValidate()
        {
            
        }
    }
}
