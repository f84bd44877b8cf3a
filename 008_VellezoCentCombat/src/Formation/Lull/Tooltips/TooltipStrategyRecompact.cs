/*
 * Builds the Recompact help tooltip as a titled text list from fixed localized lines: a summary
 * headline with two lines, then a detail headline with three. Unlike the Encourage tooltip, it
 * inserts no configuration values. Both the normal and the negative detail lines are always shown.
 * Each launch instantiates a new tooltip under the container and returns its GameObject.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Modal;
using UnityEngine;

/// <summary>
/// Shows the tooltip explaining the essential information about Recompact
/// </summary>
namespace Vellezo.Cent.Combat.Formation.Lull.Tooltips
{
	/// <summary>
	/// Internal, so only code in its own assembly can reference it, unlike the other tooltip
	/// strategies.
	/// </summary>
	internal class TooltipStrategyRecompact : MonoBehaviour, ITooltipStrategy
	{
		[SerializeField] private LocalizableText title;
		[SerializeField] private LocalizableText summaryMain;
		[SerializeField] private LocalizableText summaryOptio;
		[SerializeField] private LocalizableText contentMain;
		[SerializeField] private LocalizableText contentOptio;
		[SerializeField] private LocalizableText contentOptioNegative;

		[Space]
		[SerializeField] private HeadlineTooltipText headlinesComposer = default;

		[Space]
		[SerializeField] private TextListTooltip tooltipPrefab = default;

		public GameObject LaunchTooltip(Transform container)
		{
			var tooltip = Instantiate(tooltipPrefab, container);
			var tooltipComposition = new TooltipComposition(title.GetLocalizedText());

			tooltipComposition.Add(headlinesComposer.Summary, true);
			tooltipComposition.Add(summaryMain.GetLocalizedText());
			tooltipComposition.Add(summaryOptio.GetLocalizedText());

			tooltipComposition.Add(headlinesComposer.Detail, true);
			tooltipComposition.Add(contentMain.GetLocalizedText());
			tooltipComposition.Add(contentOptio.GetLocalizedText());
			tooltipComposition.Add(contentOptioNegative.GetLocalizedText());

			tooltip.DisplayTooltip(tooltipComposition);

			return tooltip.gameObject;
		}

		private void OnValidate() { }
	}
}
