/*
 * Builds the tooltip explaining Front Defense as a text list: a title, then a summary headline
 * with the summary text, then a detail headline with the detail text. The detail text is filled
 * with values from the cohesiveness and individual influence configurations.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Tooltips
{
    /// <summary>
    /// Produces the Composition for a Tooltip explaining Front Defense
    /// </summary>
    public class TooltipStrategyFrontDefense : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField]
        private LocalizableText tooltipTitle;
        [SerializeField]
        private LocalizableText tooltipSummary;
        [SerializeField]
        private LocalizableText tooltipContent;

        [SerializeField]
        private HeadlineTooltipText headlinesComposer;

        [SerializeField]
        private CohesivenessConfiguration cohesivenessSettings;

        [SerializeField]
        private IndividualInfluenceConfiguration individualInfluenceSettings;

        [Space]
        [SerializeField]
        private TextListTooltip tooltipPrefab;

        /// <inheritdoc cref="ITooltipStrategy.LaunchTooltip(Transform)"/>    
        public GameObject LaunchTooltip(Transform container)
        {
            TextListTooltip instance = Instantiate(tooltipPrefab, container);
            TooltipComposition composition = new TooltipComposition(tooltipTitle.GetLocalizedText());
            // The true argument is passed only with the headline entries, while the plain texts
            // after each headline use the default.
            composition.Add(headlinesComposer.Summary, true);
            composition.Add(tooltipSummary.GetLocalizedText());
            composition.Add(headlinesComposer.Detail, true);
            LocalizationParameterSetter setter = new LocalizationParameterSetter(tooltipContent);
            // PAR1 and PAR3 take the defense per low and per high front from the individual
            // influence settings, and PAR2 the base front from the cohesiveness settings. These
            // names must match the placeholders in tooltipContent.
            setter.SetParam("PAR1", individualInfluenceSettings.DefensePerLowFront);
            setter.SetParam("PAR2", cohesivenessSettings.FrontBase);
            setter.SetParam("PAR3", individualInfluenceSettings.DefensePerHighFront);
            composition.Add(setter.Text);
            instance.DisplayTooltip(composition);

            return instance.gameObject;
        }

        private void OnValidate() { }
    }
}
