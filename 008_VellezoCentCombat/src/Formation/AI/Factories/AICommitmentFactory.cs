/*
 * Builds one CommitmentWeigher for each commitment-conduct pair serialized on this asset.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.AI.Factories
{
    public class AICommitmentFactory : ScriptableObject, IAICommitmentFactory
    {
        [SerializeField]
        private List<CommitmentConductPair> conductAssociations;

        [SerializeField]
        private CommitmentShiftConfiguration shiftSettings;

        /// <summary>
        /// Provides CommitmentWeighers for all Commitments defined
        /// </summary>
        public IEnumerable<CommitmentWeigher> MakeWeighers()
        {
            List<CommitmentWeigher> weighers = new List<CommitmentWeigher>();
            // A single calculator is shared by every weigher built in this call.
            CommitmentShiftDamageCalculator damageCalculator = new CommitmentShiftDamageCalculator(shiftSettings);
            // Weighers follow list order; an empty list yields an empty sequence.
            foreach (CommitmentConductPair pair in conductAssociations)
            {
                weighers.Add(new CommitmentWeigher(pair.Commitment, pair.Conduct, damageCalculator));
            }
            return weighers;
        }

        private void OnValidate()
        {
        }
    }
}
