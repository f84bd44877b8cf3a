/*
 * Root settings asset for the formation AI. It holds the four factories that build the weighers
 * and the first-line selector, plus normalization values. The factories are exposed through their
 * interfaces, so consumers depend only on those contracts. NormalizeTo and DiscardThreshold are
 * not stored here; each read forwards to the referenced normalization configuration, so that asset
 * must be assigned.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Combat.Formation.AI.Factories;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.AI
{
    [CreateAssetMenu(fileName = "AI Formation Init Settings", menuName = "Cent/Combat/Formation/AI/Init Settings")]
    public class FormationAIInitData : ScriptableObject, IFormationAIInitData
    {
        [SerializeField]
        private AICommitmentFactory commitmentFactory;

        [SerializeField]
        private AIFirstLineSelectorFactory firstLineSelectorFactory;

        [SerializeField]
        private AISpecialOrderFactory specialOrderFactory;

        [SerializeField]
        private AILullFactory lullFactory;

        /// <summary>
        /// Both normalization values come from this one referenced configuration.
        /// </summary>
        [Header("Normalization")]
        [SerializeField]
        private NormalizationConfiguration normalizationSettings;

        /// <summary>
        /// Each factory property returns the serialized asset itself, so all consumers share the
        /// same factory instances.
        /// </summary>
        public IAICommitmentFactory CommitmentFactory
        {
            get
            {
                return commitmentFactory;
            }
        }
        public IAIFirstLineSelectorFactory FirstLineSelectorFactory
        {
            get
            {
                return firstLineSelectorFactory;
            }
        }
        public IAISpecialOrderFactory SpecialOrderFactory
        {
            get
            {
                return specialOrderFactory;
            }
        }
        public IAILullFactory LullFactory
        {
            get
            {
                return lullFactory;
            }
        }
        /// <summary>
        /// Reads through to the configuration on every access instead of caching the value.
        /// </summary>
        public float NormalizeTo
        {
            get
            {
                return normalizationSettings.NormalizeTo;
            }
        }
        public float DiscardThreshold
        {
            get
            {
                return normalizationSettings.DiscardThreshold;
            }
        }

        private void OnValidate()
        {
        }
    }
}
