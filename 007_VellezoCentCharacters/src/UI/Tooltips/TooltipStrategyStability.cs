/*
 * Builds the stability tooltip. LaunchTooltip instantiates the descriptive tooltip prefab under
 * the container, sets its localized title, fills the content template and returns the new
 * GameObject.
 */
using UnityEngine;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.Placeholders;

namespace Vellezo.Cent.Characters.UI.Tooltips
{
    public class TooltipStrategyStability : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField] private LocalizableText title;

        [SerializeField] private LocalizableText contentTemplate;

        [SerializeField] private StabilityConfiguration stabilitySettings;

        [SerializeField] private DescriptiveTooltip tooltipPrefab;

        public GameObject LaunchTooltip(Transform container)
        {
            var tooltip = Instantiate(tooltipPrefab, container);

            tooltip.SetTitle(title.GetLocalizedText());

            var localizationSetter = new LocalizationParameterSetter(contentTemplate.GetLocalizedText());
            // PAR1 and PAR2 take the double-rate and triple-rate distances straight from the
            // StabilityConfiguration, without the ReadableValue formatting the other tooltips use.
            localizationSetter.SetParam("PAR1", stabilitySettings.DoubleRateDistance);
            localizationSetter.SetParam("PAR2", stabilitySettings.TripleRateDistance);
            
            tooltip.SetText(localizationSetter.Text);

            return tooltip.gameObject;
        }

        /// <summary>
        /// Every serialized reference is checked, since LaunchTooltip reads each one.
        /// </summary>
        private void OnValidate()
        {
            title.ThrowExceptionIfNull();
            contentTemplate.ThrowExceptionIfNull();
            
            stabilitySettings.ThrowExceptionIfNull();

            tooltipPrefab.ThrowExceptionIfNull();
        }
    }
}
