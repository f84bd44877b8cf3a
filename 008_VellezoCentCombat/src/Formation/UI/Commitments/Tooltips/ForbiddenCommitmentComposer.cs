using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Commitments.Tooltips
{
    /// <summary>
    /// Composes parts of the Tooltip which display upcoming forbidden Commitments
    /// </summary>
    public class ForbiddenCommitmentComposer : ScriptableObject
    {
        [SerializeField, Tooltip("Header text preceding the active side's forbidden Commitments")]
        private LocalizableText headerActive;

        [SerializeField, Tooltip("Header text preceding the opponent's forbidden Commitments")]
        private LocalizableText headerOpponent;

        [Space]
        [SerializeField, Tooltip("The string used to separate the names of the forbidden Commitments")]
        private string separator;

        /// <summary>
        /// Publishes the detail text for the player's forbidden Commitments to the provided Tooltip Composition
        /// </summary>
        /// <param name="forbiddenCommitments">The player Battalion's forbidden Commitments</param>
        /// <param name="composition">The Tooltip Composition to add the text to</param>
        public void PublishActive(IReadOnlyCollection<ICommitment> forbiddenCommitments, TooltipComposition composition)
        {
            Publish(headerActive, forbiddenCommitments, composition);
        }

        /// <summary>
        /// Publishes the detail text for the opponent's forbidden Commitments to the provided Tooltip Composition
        /// </summary>
        /// <param name="forbiddenCommitments">The enemy Battalion's forbidden Commitments</param>
        /// <param name="composition">The Tooltip Composition to add the text to</param>
        public void PublishOpponent(IReadOnlyCollection<ICommitment> forbiddenCommitments, TooltipComposition composition)
        {
            Publish(headerOpponent, forbiddenCommitments, composition);
        }

        /// <summary>
        /// Shared by both public entry points; only the header differs between active side and
        /// opponent.
        /// </summary>
        private void Publish(LocalizableText header, IReadOnlyCollection<ICommitment> forbiddenCommitments, TooltipComposition composition)
        {
            // An empty collection publishes nothing, not even the header, so the tooltip carries
            // no empty section.
            if (forbiddenCommitments.Count == 0)
            {
                return;
            }

            composition.Add(header.GetLocalizedText());

            // Names are sorted by Level and joined into a single line at indent level 1. For
            // example, levels 3 and 1 with separator ", " give the level-1 description, then ", ",
            // then the level-3 description.
            composition.Add(string.Join(separator, forbiddenCommitments.OrderBy(fc => fc.Level).Select(fc => fc.Description)), 1);
        }

        private void OnValidate() { }
    }
}
