using UnityEngine;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Combat.Formation.Throws.Tooltips;

namespace Vellezo.Cent.Combat.Formation.Throws.UI.Tooltips
{
	/*
	 * Tooltip strategy for the labels near the modifiers display in the Opening Hail screen, showing a brief explanation
	 * on how the modifiers in the display work.
	 */
	public class TooltipStrategyHailInitiative : MonoBehaviour, ITooltipStrategy
	{
		[SerializeField]
		HailInitiativeTooltipComposer composer;


		[Space]

		[SerializeField]
		TextListTooltip tooltipPrefab;


		public GameObject LaunchTooltip(Transform container)
		{
			// The tooltip is parented to the given container; the caller owns and destroys the
			// returned object.
			TextListTooltip tooltip = Instantiate(tooltipPrefab, container);

			var tooltipComposition = new TooltipComposition(composer.Title);
			// Order of elements is the order shown: modifier explanation, then success and failure
			// texts.
			tooltipComposition.Add(new TooltipElement(composer.Modifiers));

			// GetFailure is virtual, so the composer asset picks which failure text appears.
			tooltipComposition.Add(composer.GetSuccess());
			tooltipComposition.Add(composer.GetFailure());

			tooltip.DisplayTooltip(tooltipComposition);

			return tooltip.gameObject;
		}

		void OnValidate()
		{
		}
	}
}
