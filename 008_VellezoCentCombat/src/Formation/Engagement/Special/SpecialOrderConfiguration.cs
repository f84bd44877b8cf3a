/*
 * Stores the settings that every special order shares: an id, the commitments the user and the
 * opponent may not take while the order is active, and a per-engagement use limit. SpecialOrder
 * reads these through ISpecialOrderConfiguration.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public class SpecialOrderConfiguration : ScriptableObject, ISpecialOrderConfiguration
    {
        [SerializeField] private string id = default;
        [SerializeField] private List<Commitment> forbiddenCommitments = default;
        [SerializeField] private List<Commitment> forbiddenOpponentCommitments = default;
        [SerializeField] [Tooltip("How many times the Special Order can be used for each Engagement. 0 means unlimited uses")]
        private int usesPerEngagement = default;

        public string Id => id;

        /// <summary>
        /// The serialized List&lt;Commitment&gt; is returned as
        /// IReadOnlyCollection&lt;ICommitment&gt; through interface covariance, so callers cannot
        /// change it through this property.
        /// </summary>
        public IReadOnlyCollection<ICommitment> ForbiddenCommitments => forbiddenCommitments;

        public IReadOnlyCollection<ICommitment> ForbiddenOpponentCommitments => forbiddenOpponentCommitments;

        public int UsesPerEngagement => usesPerEngagement;

        private void OnValidate()
        {

        }
    }
}
