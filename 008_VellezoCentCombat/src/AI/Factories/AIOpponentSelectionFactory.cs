/*
 * Builds one OpponentSelector when Unity enables the asset. The selector is made from a weigher
 * over the conduct and a fighter normalizer using the asset's settings, and GetSelector returns
 * that same instance each time.
 */
using Vellezo.Cent.Combat.AI.Conducts;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Factories {
    public class AIOpponentSelectionFactory : ScriptableObject, IAIOpponentSelectionFactory {
        [SerializeField] OpponentSelectionConduct conduct = default;

        [SerializeField] NormalizationConfiguration normalizationSettings = default;

        /// <summary>
        /// Marked NonSerialized so the selector is not saved with the asset and is rebuilt in
        /// OnEnable. Until OnEnable runs, GetSelector returns null.
        /// </summary>
        [NonSerialized] OpponentSelector selector = default;

        public OpponentSelector GetSelector() {
            return selector;
        }

        private void OnEnable() {
            var weigher = new OpponentSelectionWeigher(conduct);
            var normalizer = new ProportionNormalizer<IFighter>(normalizationSettings.NormalizeTo, normalizationSettings.DiscardThreshold);
            selector = new OpponentSelector(weigher, normalizer);
        }

        private void OnValidate() {
        }
    }
}
