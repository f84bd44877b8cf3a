/*
 * Builds the general fatigue tooltip on demand: a title, two description paragraphs, and one line
 * for each fatigue tier with a non-zero modifier. Each tier line is filled from the tierModifier
 * template. The tooltip is created under the given container, and its GameObject is returned to
 * the caller.
 */
using System.Text;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Tooltips {
	/// <summary>
	/// A tooltip containing a description of what is fatigue and the stat modifier of each fatigue tier.
	/// </summary>
	public class TooltipStrategyFatigue : MonoBehaviour, ITooltipStrategy {

		[SerializeField]
		private LocalizableText title;

		[SerializeField]
		private LocalizableText description;

		[SerializeField]
		private LocalizableText tiersDescription;

		[SerializeField]
		private LocalizableText tierModifier;

		[SerializeField]
		private StatTierSettings fatigueTiers;

		[SerializeField]
		private TextListTooltip tooltiPrefab;


		public GameObject LaunchTooltip(Transform container) {
			TextListTooltip tooltip = Instantiate(tooltiPrefab, container);
			TooltipComposition tooltipData = new TooltipComposition(title.GetLocalizedText());
			tooltipData.Add(new TooltipElement(description.GetLocalizedText()));
			tooltipData.Add(new TooltipElement(tiersDescription.GetLocalizedText()));
			StringBuilder tierContent = new StringBuilder();
			foreach (StatTier tier in fatigueTiers.Tiers) {
				// Tiers with a zero modifier are skipped; for example, modifiers 0, -1 and -3
				// yield two lines.
				if (tier.Modifier == 0) {
					continue;
				}
				LocalizationParameterSetter lpsSetter = new LocalizationParameterSetter(tierModifier.GetLocalizedText());
				// PAR1 takes the tier's localized description and PAR2 its modifier formatted with
				// the sign flag, such as -3.
				lpsSetter.SetParam("PAR1", tier.GetLocalizedDescription());
				lpsSetter.SetParam("PAR2", ReadableValue.NumberToString(tier.Modifier, true));
				tierContent.AppendLine(lpsSetter.Text);
			}
			// All tier lines form one element, which is an empty string when every modifier is
			// zero.
			tooltipData.Add(new TooltipElement(tierContent.ToString()));
			tooltip.DisplayTooltip(tooltipData);
			return tooltip.gameObject;
		}


		private void OnValidate() {
		}

	}
}
