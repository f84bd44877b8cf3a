/*
 * Builds a list tooltip: instantiates the prefab under the given container, fills a composition
 * with the localized title and one plain, unindented element per content part in array order, and
 * returns the new GameObject.
 */
namespace Vellezo.Cent.Common.UI.Tooltips
{
    using Vellezo.Cent.Common.General;
    using Vellezo.Cent.Common.Tooltips;
    using Vellezo.Cent.Localization;
    using UnityEngine;

    public class TooltipStrategyMultiText : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField]
        private LocalizableText title = null;
        [SerializeField]
        private LocalizableText[] contentParts = null;
        [SerializeField]
        private TextListTooltip tooltipPrefab = null;

        public GameObject LaunchTooltip(Transform container)
        {
            TextListTooltip tooltipInstance = Instantiate(tooltipPrefab, container);
            // The single-argument constructor leaves the subtitle empty.
            TooltipComposition composition = new TooltipComposition(title.GetLocalizedText());
            foreach (var part in contentParts)
            {
                composition.Add(new TooltipElement(part.GetLocalizedText()));
            }
            tooltipInstance.DisplayTooltip(composition);

            return tooltipInstance.gameObject;
        }

        private void OnValidate()
        {
        }
    }
}
