using System;
using UnityEngine;

namespace Vellezo.Cent.Common.UI.Tooltips
{
    /// <summary>
    /// Channel used to share the tooltip container with the objects that launch tooltips
    /// </summary>
    public class TooltipContainerChannel : ScriptableObject
    {
        /// <summary>
        /// NonSerialized keeps the scene reference out of the asset, so it resets and must be
        /// registered each session.
        /// </summary>
        [NonSerialized]
        private TooltipContainer tooltipContainer;

        /// <summary>
        /// Registers the container in which the tooltips are shown
        /// </summary>
        /// <param name="tooltipContainer">The tooltip container</param>
        public void InitTooltipContainer(TooltipContainer tooltipContainer)
        {
            this.tooltipContainer = tooltipContainer;
        }

        /// <summary>
        /// Returns the registered tooltip container
        /// </summary>
        /// <returns>The container in which the tooltips are shown</returns>
        public TooltipContainer GetTooltipContainer()
        {
            // Null until a TooltipContainer has run its Awake.
            return tooltipContainer;
        }
    }
}
