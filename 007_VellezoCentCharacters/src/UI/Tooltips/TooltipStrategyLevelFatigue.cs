/*
 * Builds a tooltip for the fatigue level currently shown by the linked display. The deciphered
 * level description becomes the title, and the matching entry from the text set becomes the body.
 * When no entry exists for that level, the body falls back to an empty string and a warning is
 * logged.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.UI.NonAbilities;
using Vellezo.Cent.Common.UI.Tooltips;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Tooltips {
	public class TooltipStrategyLevelFatigue : MonoBehaviour, ITooltipStrategy {

		[SerializeField] 
		private FatigueLevelDisplay fatigueDisplay;
		
		[SerializeField] 
		private FatigueDecipherer fatigueDecipherer;

		[SerializeField] 
		private FatigueTooltipTextSet fatigueDescriptions;

		[SerializeField]
		private DescriptiveTooltip tooltipPrefab;

		public GameObject LaunchTooltip(Transform container) {
			DescriptiveTooltip newTooltip = Instantiate(tooltipPrefab, container);
			string fatigueDescription = fatigueDecipherer.GetFatigueDescription(fatigueDisplay.CurrentLevel);
			newTooltip.SetTitle(fatigueDescription);
			string tooltipDescription = fatigueDescriptions.GetTextForLevel(fatigueDisplay.CurrentLevel);
			newTooltip.SetText(tooltipDescription);
			return newTooltip.gameObject;
		}
		
		
		private void OnValidate() {
		}
	}
}
