using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems; //IPointerEnter/ExitHandler

namespace Vellezo.Cent.Common.UI.Tooltips
{
    /// <summary>
    /// Generic behavior of a tooltip launcher that lauches tooltip activation when the cursor hovers over its GameObject
    /// </summary>
    [RequireComponent(typeof(ITooltipLauncher))]
    public class HoverTooltipTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        [SerializeField, Tooltip("Tooltip delay in seconds")]
        private TooltipTimingConfiguration timingSettings;
        [SerializeField, Tooltip("Used to communicate the creation of a tooltip to the container that is intended to show it")]
        private TooltipContainerChannel tooltipCommunicator;

        private ITooltipLauncher tooltipLauncher;

        #region Handler Interface Implementations

        /// <summary>
        /// Launches the tooltip with a pause (a delay before the launching)
        /// </summary>
        /// <param name="eventData">Ignored</param>
        public void OnPointerEnter(PointerEventData eventData)
        {
            // Each enter starts a new delayed launch; a second enter before exit could start two
            // launches.
            StartCoroutine(TooltipLaunch());
        }

        /// <summary>
        /// Stops the process of tooltip launching if it still isn't present and destroys the tooltip object when it is still present
        /// </summary>
        /// <param name="eventData">Ignored</param>
        public void OnPointerExit(PointerEventData eventData)
        {
            // Cancels a pending launch before it creates a tooltip, then closes any already shown
            // one.
            StopAllCoroutines();
            ExpireTooltip();
        }
        #endregion Handler Implementations

        private void Awake()
        {
            tooltipLauncher = GetComponent<ITooltipLauncher>();
        }

        private void OnDestroy()
        {
            // Same cleanup as exit, so destroying the trigger while hovered leaves no orphan
            // tooltip.
            StopAllCoroutines();
            ExpireTooltip();
        }

        /// <summary>
        /// Method that executes the launch of the tooltip with a pause
        /// </summary>
        /// <returns>IEnumerator for coroutine</returns>
        private IEnumerator TooltipLaunch()
        {
            // Realtime wait, so the delay holds even when Time.timeScale is zero in a paused game.
            yield return new WaitForSecondsRealtime(timingSettings.Delay);
            // The container is read only after the delay, so it must have registered through its
            // channel by then.
            tooltipLauncher.LaunchTooltip(tooltipCommunicator.GetTooltipContainer().transform);
        }

        /// <summary>
        /// Destroys the tooltip object if it still exists
        /// </summary>
        private void ExpireTooltip()
        {
            tooltipLauncher.CloseTooltip();
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(timingSettings, tooltipCommunicator);
        }

        #endregion

    }
}
