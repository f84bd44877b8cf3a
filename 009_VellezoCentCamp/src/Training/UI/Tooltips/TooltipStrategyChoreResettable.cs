/*
 * Builds a list tooltip under the given container from a localized title, a description line and a
 * reckoning line whose parameters come from the reckoning configuration.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.UI.Tooltips
{
    public class TooltipStrategyChoreResettable : MonoBehaviour, ITooltipStrategy
    {
		[SerializeField]
		private LocalizableText title = null;
		[SerializeField]
		private LocalizableText contentDescription = null;
		[SerializeField]
		private LocalizableText contentReckoning = null;

		[Space]
		[SerializeField]
		private Reckoning.ActivitiesReckoningConfiguration reckoningSettings = null;

		[Space]
		[SerializeField]
		private TextListTooltip tooltipPrefab = null;



		public GameObject LaunchTooltip(Transform container)
		{
			var newTooltip = Instantiate(tooltipPrefab, container);

			var tooltipComp = new TooltipComposition(title.GetLocalizedText());
			tooltipComp.Add(new TooltipElement(contentDescription.GetLocalizedText()));

			var ReckoningText = new LocalizationParameterSetter(contentReckoning.GetLocalizedText());
			// Only magnitudes are shown: a ScoreDivisorNegative of -4 fills PAR1 with 4, and PAR2
			// likewise takes the absolute value of the positive divisor.
			ReckoningText.SetParam("PAR1", Mathf.Abs(reckoningSettings.ScoreDivisorNegative));
			ReckoningText.SetParam("PAR2", Mathf.Abs(reckoningSettings.ScoreDivisorPositive));
			tooltipComp.Add(new TooltipElement(ReckoningText.Text));

			newTooltip.DisplayTooltip(tooltipComp);

			// The caller receives the GameObject of the new instance, which already holds the
			// composed content.
			return newTooltip.gameObject;
		}

		private void OnValidate()
		{
			
		}

	}
}
