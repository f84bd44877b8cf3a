/*
 * Cohort tooltip. It builds a text-list tooltip under the given container with a localized title,
 * a century line, and a status line whose template gets two engagement-status descriptions filled
 * in.
 */
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Tooltips
{
    public class TooltipStrategyCohort : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField] private LocalizableText tooltipTitle = default;
        [SerializeField] private LocalizableText tooltipCentury = default;
        [SerializeField] private LocalizableText tooltipStatusTemplate = default;
        [Space, SerializeField] private EngagementTimerConfiguration timerSettings = default;
        [Space, SerializeField] private TextListTooltip tooltipPrefab = default;

        /// <summary>
        /// Each call instantiates a new tooltip from the prefab and returns its GameObject to the
        /// caller.
        /// </summary>
        public GameObject LaunchTooltip(Transform container)
        {
            var instance = Instantiate(tooltipPrefab, container);
            var toolComp = new TooltipComposition(tooltipTitle.GetLocalizedText());
            toolComp.Add(tooltipCentury.GetLocalizedText());
            // PAR1 and PAR2 in the localized template receive the Disengaging and AlmostDisengaged
            // status descriptions from the timer settings, in that order, each time the tooltip
            // opens.
            var statusSetter = new LocalizationParameterSetter(tooltipStatusTemplate.GetLocalizedText());
            statusSetter.SetParam("PAR1", timerSettings.GetEngagementStatus(EngagementCohort.Disengaging).Description);
            statusSetter.SetParam("PAR2", timerSettings.GetEngagementStatus(EngagementCohort.AlmostDisengaged).Description);
            toolComp.Add(statusSetter.Text);
            instance.DisplayTooltip(toolComp);
            return instance.gameObject;
        }

        private void OnValidate()
        {

        }
    }
}
