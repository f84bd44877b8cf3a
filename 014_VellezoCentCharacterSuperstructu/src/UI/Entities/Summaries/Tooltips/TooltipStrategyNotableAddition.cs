/*
 * Tooltip strategy that creates a descriptive tooltip under the given container and returns its
 * GameObject to the caller. The tooltip has an empty title and a localized text whose single
 * placeholder is filled with the notable individual remaining-men divisor.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Common.Placeholders;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries.Tooltips
{
    public class TooltipStrategyNotableAddition : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField] private LocalizableText contentTemplate;

        [SerializeField] private DescriptiveTooltip tooltipPrefab;

        public GameObject LaunchTooltip(Transform container)
        {
            var tooltip = Instantiate(tooltipPrefab, container);

            // The title is explicitly blanked, so only the body text carries content.
            tooltip.SetTitle(string.Empty);

            // The divisor constant is formatted through ReadableValue before substitution, so the
            // tooltip shows it in the shared number format.
            var content = PlaceholderComposer.SingleParamSet(contentTemplate, ReadableValue.NumberToString(NotableIndividualConstants.REMAINING_MEN_DIVISOR));
            tooltip.SetText(content);

            return tooltip.gameObject;
        }

        private void OnValidate()
        {
            
        }
    }
}
