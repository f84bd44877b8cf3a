/*
 * Builds the Rest help tooltip as a single untitled descriptive text. It quotes the short recovery
 * portion from the fatigue settings as a percentage in PAR1. Each launch instantiates a new
 * tooltip under the container and returns its GameObject.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

/// <summary>
/// Shows the tooltip explaining the essential information about Rest
/// </summary>
namespace Vellezo.Cent.Combat.Formation.Lull.Tooltips
{
	public class TooltipStrategyRest : MonoBehaviour, ITooltipStrategy
	{
		[SerializeField] private LocalizableText contentTemplate = default;

		[Space]
		[SerializeField] private FatigueConfiguration fatigueSettings = default;

		[Space]
		[SerializeField] private DescriptiveTooltip tooltipPrefab = default;

		public GameObject LaunchTooltip(Transform container)
		{
			var tooltip = Instantiate(tooltipPrefab, container);
			// An empty title leaves only the body text.
			tooltip.SetTitle(string.Empty);

			var contentText = new LocalizationParameterSetter(contentTemplate.GetLocalizedText());
			contentText.SetParam("PAR1", ReadableValue.ReadablePercentage(fatigueSettings.ShortRecoverPortion, false));
			tooltip.SetText(contentText.Text);

			return tooltip.gameObject;
		}

		private void OnValidate() { }
	}
}
