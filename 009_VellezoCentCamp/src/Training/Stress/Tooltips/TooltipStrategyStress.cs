/*
 * Builds the stress tooltip on demand. It instantiates a list tooltip under the given container
 * and fills the efficiency paragraph with the stress bounds and the configured penalty threshold.
 * It then appends a fixed fatigue paragraph.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Stress.Tooltips
{
    public class TooltipStrategyStress : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField] private LocalizableText title;
        [SerializeField] private LocalizableText contentEfficiency;
        [SerializeField] private LocalizableText contentFatigue;

        [Space, SerializeField] private StressConfiguration stressSettings;

        [Space, SerializeField] private TextListTooltip tooltipPrefab;


        public GameObject LaunchTooltip(Transform container)
        {
            TextListTooltip tooltip = Instantiate(tooltipPrefab, container);

            TooltipComposition composition = new TooltipComposition(title.GetLocalizedText());
            LocalizationParameterSetter lps = new LocalizationParameterSetter(contentEfficiency.GetLocalizedText());
            // PAR1 and PAR2 are the fixed 0 and 100 stress bounds; only PAR3 is read from
            // configuration, so the text follows edits to the threshold.
            lps.SetParam("PAR1", 0);
            lps.SetParam("PAR2", 100);
            lps.SetParam("PAR3", stressSettings.StressPenaltyThreshold);
            composition.Add(new TooltipElement(lps.Text));
            composition.Add(new TooltipElement(contentFatigue.GetLocalizedText()));
            tooltip.DisplayTooltip(composition);
            return tooltip.gameObject;
        }

        // Called automatically in the editor when any change is detected
        private void OnValidate()
        {
        }
    }
}
