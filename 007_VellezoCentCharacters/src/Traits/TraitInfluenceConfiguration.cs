/*
 * Unity asset of tuning values set in the inspector and read by TraitInfluenceCalculator through
 * ITraitInfluenceConfiguration.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.Traits
{
    public class TraitInfluenceConfiguration : ScriptableObject, ITraitInfluenceConfiguration
    {
        [SerializeField, Tooltip("The basic change in Troop Opinion caused by a Trait")]
        int basicChange;
        public int BasicChange => basicChange;
        [SerializeField, Tooltip("Basic change used for very low Humanitas levels")]
        int basicChangeLowHumanitas;
        public int BasicChangeLowHumanitas => basicChangeLowHumanitas;
        [SerializeField]
        int valorMultiplier;
        public int ValorMultiplier => valorMultiplier;
        [SerializeField, Tooltip("Divides a Trait level to lessen its influence")]
        int traitDampenerDivisor;
        public int TraitDampenerDivisor => traitDampenerDivisor;
        [SerializeField, Tooltip("Up to this value, a negative level of a Trait is considered mild")]
        int mildNegativeThreshold;
        public int MildNegativeThreshold => mildNegativeThreshold;

        private void OnValidate()
        {
        }
    }
}
