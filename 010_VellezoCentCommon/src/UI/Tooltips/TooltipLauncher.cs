using UnityEngine;

namespace Vellezo.Cent.Common.UI.Tooltips
{
    /// <summary>
    /// ITooltipLauncher implementation that creates the tooltip through an ITooltipStrategy
    /// </summary>
    [RequireComponent(typeof(ITooltipStrategy))]
    public class TooltipLauncher : MonoBehaviour, ITooltipLauncher
    {
        private ITooltipStrategy tooltipStrategy;
        private GameObject currentTooltip;

        private void Awake()
        {
            tooltipStrategy = GetComponent<ITooltipStrategy>();
        }

        /// <summary>
        /// Creates the tooltip in the given container
        /// </summary>
        /// <param name="container">The container of the generated tooltip</param>
        public void LaunchTooltip(Transform container)
        {
            // A previous tooltip is overwritten without being destroyed, so launching twice leaves
            // the first alive.
            currentTooltip = tooltipStrategy.LaunchTooltip(container);
        }

        /// <summary>
        /// Destroys the current tooltip
        /// </summary>
        public void CloseTooltip()
        {
            DestroyTooltip();
        }

        /// <summary>
        /// Destroying on disable keeps a tooltip from outliving its hidden launcher.
        /// </summary>
        private void OnDisable()
        {
            DestroyTooltip();
        }

        private void DestroyTooltip()
        {
            // Unity's null check also covers tooltips already destroyed elsewhere.
            if (currentTooltip != null)
                Destroy(currentTooltip);
        }
    }
}
