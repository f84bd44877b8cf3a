/*
 * Builds the workload tooltip: a title, fixed intro and mandatory paragraphs, a strain paragraph
 * filled with the Intellect span and median, and an optional centurion-only paragraph.
 */
using Vellezo.Cent.Camp.Training.Stress;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.UI.Tooltips
{
    public class TooltipStrategyWorkload : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField] private LocalizableText title;
        [SerializeField] private LocalizableText contentIntro;
        [SerializeField] private LocalizableText contentMandatory;
        [SerializeField] private LocalizableText contentStrain;

        [SerializeField, Tooltip("Tooltip text shown only for the centurion")]
        private LocalizableText contentCenturionOnly;

        [Space, SerializeField] private StressConfiguration stressSettings;

        [Space, SerializeField] private TextListTooltip tooltipPrefab;


        public GameObject LaunchTooltip(Transform container)
        {
            TextListTooltip tooltip = Instantiate(tooltipPrefab, container);
            TooltipComposition composition = new TooltipComposition(title.GetLocalizedText());
            composition.Add(new TooltipElement(contentIntro.GetLocalizedText()));
            composition.Add(new TooltipElement(contentMandatory.GetLocalizedText()));

            LocalizationParameterSetter lps = new LocalizationParameterSetter(contentStrain.GetLocalizedText());
            // Same divisor StressCalculator uses for Intellect above or below the median.
            lps.SetParam("PAR1", stressSettings.StressReductionByIntSpan);
            // 50 is the Intellect median that StressCalculator subtracts before dividing by the
            // span, so this text and that formula must change together.
            lps.SetParam("PAR2", 50);
            composition.Add(new TooltipElement(lps.Text));

            // The centurion paragraph is skipped when IsValid reports false, so an instance with
            // this text left unset shows only the first three paragraphs.
            if (contentCenturionOnly.IsValid())
            {
                composition.Add(new TooltipElement(contentCenturionOnly.GetLocalizedText()));
            }

            tooltip.DisplayTooltip(composition);
            return tooltip.gameObject;
        }

        // Called automatically in the editor when any change is detected
        private void OnValidate()
        {
        }
    }
}
