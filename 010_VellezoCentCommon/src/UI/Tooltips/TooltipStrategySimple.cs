/*
 * Builds a descriptive tooltip under the given container from one localizable title and one
 * content text, and returns the new GameObject.
 */
namespace Vellezo.Cent.Common.UI.Tooltips
{
    using Vellezo.Cent.Localization;
    using UnityEngine;

    public class TooltipStrategySimple : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField]
        private DescriptiveTooltip tooltipPrefab = null;
        [SerializeField]
        [Tooltip("The title of the tooltip. If empty, no title is shown")]
        private LocalizableText tooltipTitle = null;
        [SerializeField]
        private LocalizableText tooltipContent = null;

        public GameObject LaunchTooltip(Transform container)
        {
            DescriptiveTooltip tooltipInstance = Instantiate(tooltipPrefab, container);

            // A title that fails IsValid is shown as an empty string rather than localized; the
            // content is localized without this check.
            if (!tooltipTitle.IsValid())
            {
                tooltipInstance.SetTitle(string.Empty);
            }
            else
            {
                tooltipInstance.SetTitle(tooltipTitle.GetLocalizedText());
            }

            tooltipInstance.SetText(tooltipContent.GetLocalizedText());

            return tooltipInstance.gameObject;
        }

        private void OnValidate()
        {
        }
    }
}
