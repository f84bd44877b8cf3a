/*
 * Builds the Encourage help tooltip as a titled text list. A summary section with two fixed lines
 * comes first, then a detail section whose lines quote numbers from the encourage configuration.
 * Each launch instantiates a new tooltip under the given container, fills it and returns its
 * GameObject, so the caller owns the returned object.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Modal;
using UnityEngine;

/// <summary>
/// Shows the tooltip explaining the essential information about Encourage
/// </summary>
namespace Vellezo.Cent.Combat.Formation.Lull.Tooltips
{
	public class TooltipStrategyEncourage : MonoBehaviour, ITooltipStrategy
	{
		[SerializeField] private LocalizableText title;
		[SerializeField] private LocalizableText summaryMain;
		[SerializeField] private LocalizableText summarySignifer;
		[SerializeField] private LocalizableText contentMain;
		[SerializeField] private LocalizableText contentSignifer;
		[SerializeField] private LocalizableText contentHalved;
		[SerializeField] private LocalizableText contentLimit;

		[Space]
		[SerializeField] private HeadlineTooltipText headlinesComposer = default;

		[Space]
		[SerializeField] private EncourageConfiguration encourageSettings = default;

		[Space]
		[SerializeField] private TextListTooltip tooltipPrefab = default;

		public GameObject LaunchTooltip(Transform container)
		{
			var tooltip = Instantiate(tooltipPrefab, container);
			var tooltipComposition = new TooltipComposition(title.GetLocalizedText());

			tooltipComposition.Add(headlinesComposer.Summary, true);
			tooltipComposition.Add(summaryMain.GetLocalizedText());
			tooltipComposition.Add(summarySignifer.GetLocalizedText());

			tooltipComposition.Add(headlinesComposer.Detail, true);

			var contentMainText = new LocalizationParameterSetter(contentMain.GetLocalizedText());
			// Each detail line is built from its own template, so the placeholders in each
			// template must match the parameters set here.
			contentMainText.SetParam("PAR1", encourageSettings.LowerBoundDivisor);
			tooltipComposition.Add(new TooltipElement(contentMainText.Text));

			var contentSignText = new LocalizationParameterSetter(contentSignifer.GetLocalizedText());
			contentSignText.SetParam("PAR1", encourageSettings.BoostDifficulty);
			// PAR2 is the sum of the minimum requirement and the divisor. With a requirement of 10
			// and a divisor of 5, the text shows 15.
			contentSignText.SetParam("PAR2", encourageSettings.BoostMinimumRequirement + encourageSettings.BoostDivisor);
			tooltipComposition.Add(new TooltipElement(contentSignText.Text));

			var contentHalv = new LocalizationParameterSetter(contentHalved.GetLocalizedText());
			contentHalv.SetParam("PAR1", encourageSettings.MultiplierOpinion);
			contentHalv.SetParam("PAR2", encourageSettings.HalvingThreshold);
			tooltipComposition.Add(new TooltipElement(contentHalv.Text));

			// The limit line has no placeholders and is added as written.
			tooltipComposition.Add(new TooltipElement(contentLimit.GetLocalizedText()));

			tooltip.DisplayTooltip(tooltipComposition);

			return tooltip.gameObject;
		}

		private void OnValidate() { }
	}
}
