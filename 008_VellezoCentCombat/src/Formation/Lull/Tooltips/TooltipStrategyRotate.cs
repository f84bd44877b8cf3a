/*
 * Builds the Rotate help tooltip as one untitled descriptive text in two paragraphs. The first
 * gives the cohesion loss from best to worst case, and the second quotes the minimum cohesion
 * constraint in the impossible-rotate text. The values are read from the rotate configuration at
 * each launch. Each launch instantiates a new tooltip under the container and returns its
 * GameObject.
 */
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using System.Text;
using UnityEngine;

/// <summary>
/// Shows the tooltip explaining the essential information about Rotate
/// </summary>
namespace Vellezo.Cent.Combat.Formation.Lull.Tooltips
{
	public class TooltipStrategyRotate : MonoBehaviour, ITooltipStrategy
	{
		[SerializeField] private LocalizableText contentRoman = default;
		[SerializeField, Tooltip("Text explaining when Rotate is impossible")] private LocalizableText contentImpossible = default;

		[Space]
		[SerializeField] private RotateConfiguration rotateSettings = default;

		[Space]
		[SerializeField] private DescriptiveTooltip tooltipPrefab = default;

		public GameObject LaunchTooltip(Transform container)
		{
			var tooltip = Instantiate(tooltipPrefab, container);
			tooltip.SetTitle(string.Empty);

			var sb = new StringBuilder();

			var romanizationText = new LocalizationParameterSetter(contentRoman.GetLocalizedText());
			romanizationText.SetParam("PAR1", rotateSettings.CohesionLossBest);
			romanizationText.SetParam("PAR2", rotateSettings.CohesionLossWorst);
			sb.AppendLine(romanizationText.Text);

			var impossibleText = new LocalizationParameterSetter(contentImpossible.GetLocalizedText());
			impossibleText.SetParam("PAR1", rotateSettings.MinCohesionConstraint);
			// The extra blank line separates the two paragraphs, since AppendLine already ended
			// the first one.
			sb.AppendLine();
			sb.AppendLine(impossibleText.Text);

			tooltip.SetText(sb.ToString());

			return tooltip.gameObject;
		}

		private void OnValidate() { }
	}
}
