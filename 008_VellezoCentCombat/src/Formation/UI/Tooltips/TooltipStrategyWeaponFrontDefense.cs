/*
 * Builds a descriptive tooltip about weapon front defense, with a localized title and a text
 * filled with the base and danger front values from the cohesiveness configuration.
 */
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Tooltips
{
    public class TooltipStrategyWeaponFrontDefense : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField]
        private CohesivenessConfiguration cohesivenessSettings;

        [SerializeField]
        private DescriptiveTooltip tooltipPrefab;

        [SerializeField]
        private LocalizableText tooltipTitle;
        [SerializeField]
        private LocalizableText tooltipContent;

        /// <inheritdoc cref="ITooltipStrategy.LaunchTooltip(Transform)"/>    
        public GameObject LaunchTooltip(Transform container)
        {
            // Unlike the front defense tooltip, the setter here starts from the already localized
            // string instead of the LocalizableText.
            LocalizationParameterSetter setter = new LocalizationParameterSetter(tooltipContent.GetLocalizedText());
            // PAR1 and PAR2 must match the placeholders in tooltipContent.
            setter.SetParam("PAR1", cohesivenessSettings.FrontBase);
            setter.SetParam("PAR2", cohesivenessSettings.FrontDanger);

            DescriptiveTooltip instance = Instantiate(tooltipPrefab, container);
            instance.SetTitle(tooltipTitle.GetLocalizedText());
            instance.SetText(setter.Text);

            return instance.gameObject;
        }

        private void OnValidate() { }
    }
}
