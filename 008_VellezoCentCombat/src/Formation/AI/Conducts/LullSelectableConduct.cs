using Vellezo.Cent.Assets.Scripts.Common.General;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.AI.Conducts
{
    /// <summary>
    /// Represents how the AI behaves for each of its Commitments, regarding the selectable action Lull. Extracted as a
    /// scriptable object for ease of configuration, debugging and rapid experimentation.
    /// </summary>
    public class LullSelectableConduct : ScriptableObject, ILullSelectableConduct
    {
        #region Inspector Config

        /// <summary>
        /// Tolerance, partial and full weights come in Cohesion/Impetus pairs, and each pair is
        /// exposed unchanged through the Values region.
        /// </summary>
        [SerializeField]
        private int toleranceCohesion;
        [SerializeField]
        private int toleranceImpetus;
        
        [SerializeField]
        private int partialWeightCohesion;
        [SerializeField]
        private int partialWeightImpetus;
        
        [SerializeField]
        private int fullWeightCohesion;
        [SerializeField]
        private int fullWeightImpetus;

        #endregion
        
        #region Values

        public int ToleranceCohesion => toleranceCohesion;
        public int ToleranceImpetus => toleranceImpetus;
        
        public int PartialWeightCohesion => partialWeightCohesion;
        public int PartialWeightImpetus => partialWeightImpetus;
        
        public int FullWeightCohesion => fullWeightCohesion;
        public int FullWeightImpetus => fullWeightImpetus;

        #endregion
        
        #region Inspector configuration validation

        /// <summary>
        /// Empty on purpose: no inspector value is checked or clamped, so any int, negative
        /// included, reaches the AI as entered.
        /// </summary>
        private void OnValidate()
        {
        }

        #endregion
    }
}
