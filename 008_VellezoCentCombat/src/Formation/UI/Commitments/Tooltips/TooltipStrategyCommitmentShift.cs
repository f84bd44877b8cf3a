/*
 * Builds the tooltip explaining a Commitment Shift as a text list. A serialized flag selects
 * either the highly disruptive shift or the normal shift, and values come from the shift
 * configuration.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments.Tooltips;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Commitments.Tooltips
{
    /// <summary>
    /// Produces the Composition for the Tooltip detailing Commitment Shifts
    /// </summary>
    public class TooltipStrategyCommitmentShift : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField, Tooltip("The composer of the tooltip text")]
        private CommitmentShiftTooltipText composer;

        [SerializeField]
        private CommitmentShiftConfiguration shiftSettings;

        [Space]
        [SerializeField, Tooltip("If true, the tooltip shows information for the highly Distruptive Commitment Shift, else for the normal Commitment Shift")]
        private bool IsDisruptive;
        
        [Space]
        [SerializeField]
        private TextListTooltip tooltipPrefab;

        /// <inheritdoc cref="ITooltipStrategy.LaunchTooltip(Transform)"/>    
        public GameObject LaunchTooltip(Transform container)
        {
            // The tooltip is created under the given container, and its GameObject is returned so
            // the caller decides when to remove it.
            TextListTooltip instance = Instantiate(tooltipPrefab, container);

            TooltipComposition composition = new TooltipComposition(composer.Title);
            // The disruptive variant lists its description, the clash penalty, the Intellect
            // mitigation and the shift damage. The normal variant lists only its description and
            // the shift damage. Both use the same ShiftDamage value.
            if (IsDisruptive)
            {
                composition.Add(new TooltipElement(composer.DisruptiveShiftDescription));
                composition.Add(new TooltipElement(composer.GetClashPenalty(shiftSettings.DisruptiveClashPenalty)));
                composition.Add(new TooltipElement(composer.GetClashPenaltyReduction(shiftSettings.IntellectMitigation)));
                composition.Add(new TooltipElement(composer.GetShiftDamage(shiftSettings.ShiftDamage)));
            } else {
                composition.Add(new TooltipElement(composer.ShiftDescription));
                composition.Add(new TooltipElement(composer.GetShiftDamage(shiftSettings.ShiftDamage)));
            }

            instance.DisplayTooltip(composition);

            return instance.gameObject;
        }

        private void OnValidate() { }
    }
}
