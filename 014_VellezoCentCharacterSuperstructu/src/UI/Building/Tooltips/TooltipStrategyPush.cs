using Vellezo.Cent.CharacterSuperstructure.Building;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Building.Tooltips {

	public class TooltipStrategyPush : MonoBehaviour, ITooltipStrategy {

		[SerializeField]
		private BuildingMainConfiguration buildingSettings;
		[SerializeField]
		private LocalizableText tooltipTitle;
		[SerializeField]
		private LocalizableText tooltipPenalty;
		[SerializeField]
		private LocalizableText tooltipFullEfficiency;
		[SerializeField]
		private TextListTooltip tooltipPrefab;

		public GameObject LaunchTooltip(Transform container) {
			var tooltip = Instantiate(tooltipPrefab, container);
			var composition = new TooltipComposition(tooltipTitle.GetLocalizedText());
			var localizationPenalty = new LocalizationParameterSetter(tooltipPenalty.GetLocalizedText());
			localizationPenalty.SetParam("PAR1", ReadableValue.NumberToString(buildingSettings.PushTroopOpinion, false));
			localizationPenalty.SetParam("PAR2", ReadableValue.NumberToString(buildingSettings.PushTroopOpinionMax, false));
			composition.Add(new TooltipElement(localizationPenalty.Text));
			var localizationFullEfficiency = new LocalizationParameterSetter(tooltipFullEfficiency.GetLocalizedText());
			localizationFullEfficiency.SetParam("PAR1", ReadableValue.NumberToString(buildingSettings.PushFullEfficiencyUses, false));
			localizationFullEfficiency.SetParam("PAR2", ReadableValue.NumberToString(buildingSettings.PushFullEfficiencyStep, false));
			composition.Add(new TooltipElement(localizationFullEfficiency.Text));
			tooltip.DisplayTooltip(composition);
			return tooltip.gameObject;
		}

		private void OnValidate() {
#if UNITY_EDITOR
			if (!buildingSettings) {
				Debug.LogWarning("The field is not set: buildingSettings");
			}
			if (!tooltipTitle) {
				Debug.LogWarning("The field is not set: tooltipTitle");
			}
			if (!tooltipPenalty) {
				Debug.LogWarning("The field is not set: tooltipPenalty");
			}
			if (!tooltipFullEfficiency) {
				Debug.LogWarning("The field is not set: tooltipFullEfficiency");
			}
			if (!tooltipPrefab) {
				Debug.LogWarning("The field is not set: tooltipPrefab");
			}
#endif
		}

	}

}
