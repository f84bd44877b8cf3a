using System.Collections.Generic;
using Vellezo.Cent.Assets.Scripts.Common.General;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.AI.Conducts
{
    /// <summary>
    /// Represents how the AI behaves for each of its Commitments, regarding Special Orders. Extracted as a
    /// scriptable object for ease of configuration, debugging and rapid experimentation.
    /// </summary>
    public class SpecialOrderConduct : ScriptableObject, ISpecialOrderConduct
    {
        #region Runtime instantiated structures

        /// <summary>
        /// Not serialized, so these lookups exist only after OnEnable has built them from the
        /// inspector lists.
        /// </summary>
        [System.NonSerialized]
        private Dictionary<int, int> dictOpponentMomentumWeights;
        [System.NonSerialized]
        private Dictionary<int, int> dictOpponentCommitmentWeights;
        [System.NonSerialized]
        private Dictionary<int, int> dictOwnCommitmentWeights;

        #endregion

        #region Inspector Config

        [SerializeField]
        private int fixedWeight;
        [SerializeField]
        private int fatigueLevelMultiplier;
        
        [SerializeField]
        private int opponentMomentumWeight;
        /// <summary>
        /// Sparse list: a Momentum value with no entry weighs 0, so only the values that matter
        /// need listing.
        /// </summary>
        [SerializeField]
        [Tooltip("The indexes represent specific Momentum values for the opponent. If an index is not present, the associated weight is 0.")]
        private List<WeightedIndex> opponentSpecificMomentumWeights;
        [SerializeField]
        [Tooltip("The indexes represent specific Commitment values for the opponent. If an index is not present, the associated weight is 0.")]
        private List<WeightedIndex> opponentSpecificCommitmentWeights;

        [SerializeField]
        [Tooltip("The indexes represent specific Commitment values for the formation. If an index is not present, the associated weight is 0.")]
        private List<WeightedIndex> ownCommitmentWeights;

        [SerializeField]
        private int opponentFatigueLevelMultiplier;
        [SerializeField]
        private int noDeterminationWeight;

        /// <summary>
        /// Float rather than int, so this and the depth multiplier can scale the weight by
        /// fractions.
        /// </summary>
        [SerializeField]
        [Tooltip("Multiplies the relevant factor (Attributes, Skill, etc) to influence the weight of this Special Order")]
        private float relevantFactorMultiplier;

        [SerializeField]
        [Tooltip("Multiplies the formation Depth of the performer to influence the weight of this Special Order")]
        private float formationDepthMultiplier;
        
        [SerializeField]
        private int formationLooseWeight;

        #endregion

        #region Life-cycle

        /// <summary>
        /// Rebuilds all three lookups every time the asset is enabled. Edits made to the lists
        /// afterwards are not seen until the next OnEnable.
        /// </summary>
        private void OnEnable()
        {
            dictOpponentMomentumWeights = WeightedIndexUtils.MakeDictionary(opponentSpecificMomentumWeights);
            dictOpponentCommitmentWeights = WeightedIndexUtils.MakeDictionary(opponentSpecificCommitmentWeights);
            dictOwnCommitmentWeights = WeightedIndexUtils.MakeDictionary(ownCommitmentWeights);
        }

        #endregion

        #region Values

        public int FixedWeight => fixedWeight;

        public int FatigueLevelMultiplier => fatigueLevelMultiplier;

        /// <summary>
        /// The property name says Multiplier, but it returns the field opponentMomentumWeight.
        /// </summary>
        public int OpponentMomentumMultiplier => opponentMomentumWeight;
        
        public int OpponentFatigueLevelMultiplier => opponentFatigueLevelMultiplier;

        public int NoDeterminationWeight => noDeterminationWeight;

        public float RelevantFactorMultiplier => relevantFactorMultiplier;
        
        public float FormationDepthMultiplier => formationDepthMultiplier;

        public int FormationLooseWeight => formationLooseWeight;
        #endregion

        #region Accessory

        /// <summary>
        /// Gets the appropriate multiplier for weight for the Special Order, based on the Momentum level of the
        /// opposing Formation.
        /// </summary>
        /// <param name="momentum">Momentum index, from 0 to 100</param>
        /// <returns>The weight value</returns>
        public int GetSpecificOpponentMomentumWeight(int momentum)
        {
            // Reads the dictionary built in OnEnable. Indexes not present in the list give a
            // weight of 0.
            return WeightedIndexUtils.GetWeight(momentum, dictOpponentMomentumWeights);
        }

        /// <summary>
        /// Gets the appropriate multiplier for weight for the Special Order, based on the Commitment level of the
        /// opposing Formation.
        /// </summary>
        /// <param name="commitment">Commitment index, from 0 to 100</param>
        /// <returns>The weight value</returns>
        public int GetSpecificOpponentCommitmentWeight(int commitment)
        {
            return WeightedIndexUtils.GetWeight(commitment, dictOpponentCommitmentWeights);
        }

        /// <summary>
        /// Gets the appropriate multiplier for weight for the Special Order, based on the Commitment level of its own
        /// Formation.
        /// </summary>
        /// <param name="commitment">Commitment index, from 0 to 100</param>
        /// <returns>The weight value</returns>
        public int GetOwnCommitmentWeight(int commitment)
        {
            return WeightedIndexUtils.GetWeight(commitment, dictOwnCommitmentWeights);
        }

        #endregion

        #region Inspector configuration validation

        private void OnValidate()
        {
        }
        #endregion
    }
}
