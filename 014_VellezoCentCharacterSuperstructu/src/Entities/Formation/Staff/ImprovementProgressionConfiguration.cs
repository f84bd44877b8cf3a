/*
 * Editor-configured asset that holds the three numbers ImprovementProgressionCalculator reads
 * through its interface: normal progression, fast progression and the nurturing score needed for
 * fast progression. OnValidate passes each value to ValidateNonNegativeNumber whenever the asset
 * is edited.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class ImprovementProgressionConfiguration : ScriptableObject, IImprovementProgressionConfiguration
    {
        [SerializeField] private int progressionNormal;
        [SerializeField] [Tooltip("Progression when Talent Nurturing is high")] private int progressionFast;
        /// <summary>
        /// The comparison against this threshold is inclusive: a score equal to it already counts
        /// as fast.
        /// </summary>
        [SerializeField] [Tooltip("Talent Nurturing required for fast progression")] private int nurturingForFast;
        
        public int ProgressionNormal => progressionNormal;
        public int ProgressionFast => progressionFast;
        public int NurturingForFast => nurturingForFast;

        private void OnValidate()
        {
            this.ValidateNonNegativeNumber(progressionNormal);
            this.ValidateNonNegativeNumber(progressionFast);
            this.ValidateNonNegativeNumber(nurturingForFast);
        }
    }
}
