/*
 * Builds the tooltip for the Throw Defense capacity. It instantiates a descriptive tooltip under
 * the given container, sets a localized title, and fills the text template with two formulas from
 * the formula composer: the normal one first, then the shieldless one.
 */
using UnityEngine;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Common.Placeholders;
using Vellezo.Cent.Characters.Skills.Tooltips;

namespace Vellezo.Cent.Combat.Formation.Throws.UI.Tooltips
{
	/*
	 * Tooltip strategy for the Throw Defense capacity in the Passive Capacity menu.
	 */
	public class TooltipStrategyThrowDefense : MonoBehaviour, ITooltipStrategy
	{
		[SerializeField]
		LocalizableText title;

		[SerializeField]
		LocalizableText textTemplate;


		[Space]

		[SerializeField]
		ThrowDefenseFormulaComposer formulaComposer;


		[Space]

		[SerializeField]
		DescriptiveTooltip tooltipPrefab;


		public GameObject LaunchTooltip(Transform container)
		{
			DescriptiveTooltip tooltip = Instantiate(tooltipPrefab, container);
			tooltip.SetTitle(title.GetLocalizedText());
			
			// The array order decides which template parameter each formula fills, so swapping the
			// two changes which formula appears where.
			string description = PlaceholderComposer.MultipleParamSet(
				textTemplate, new[] { formulaComposer.GetFormula(), formulaComposer.GetFormulaShieldless() });
			
			tooltip.SetText(description);

			return tooltip.gameObject;
		}

		void OnValidate()
		{
		}
	}
}
