/*
 * Shows a descriptive tooltip with an empty title and one localized line whose PAR1 placeholder
 * holds the per-extra-slot drill penalty, formatted by ReadableValue.ReadablePercentage.
 */
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.UI.Tooltips
{
    public class TooltipStrategyDrillPenalty : MonoBehaviour, ITooltipStrategy
    {
		[SerializeField]
		private LocalizableText contentTemplate = null;

		[Space]
		[SerializeField]
		private LeaderDrillPenaltyConfiguration drillPenaltySettings = null;

		[Space]
		[SerializeField]
		private DescriptiveTooltip tooltipPrefab = null;



		public GameObject LaunchTooltip(Transform container)
		{
			var newTooltip = Instantiate(tooltipPrefab, container);
			// The title is set to an empty string, and all content goes into the body text.
			newTooltip.SetTitle(string.Empty);

			var locSetter = new LocalizationParameterSetter(contentTemplate.GetLocalizedText());
			locSetter.SetParam("PAR1", ReadableValue.ReadablePercentage(drillPenaltySettings.PenaltyPerExtraSlot));
			newTooltip.SetText(locSetter.Text);

			return newTooltip.gameObject;
		}

		private void OnValidate()
		{

		}

	}
}
