/*
 * Applies validation visibility by enabling or disabling the hover tooltip trigger component
 * rather than any visible element.
 */
namespace Vellezo.Cent.Common.UI.Tooltips
{
    using UnityEngine;

    public class ValidationVisibilityTooltip : ValidationVisibility
    {
        [SerializeField]
        private HoverTooltipTrigger trigger = null;

        public override void SetVisibility(bool isVisible)
        {
            this.trigger.enabled = isVisible;
        }

        private void OnValidate()
        {
        }
    }
}
