using UnityEngine;

namespace Vellezo.Cent.Common.UI.Tooltips
{
    /// <summary>
    /// Behavior of the container in which the tooltips are shown
    /// </summary>
    public class TooltipContainer : MonoBehaviour
    {
        /// <summary>
        /// The scale factor of the canvas to which this container belongs
        /// </summary>
        public float ScaleFactor { get { return canvas.scaleFactor; } }

        [SerializeField, Tooltip("The channel used to pass tooltips to this container")]
        private TooltipContainerChannel tooltipChannel;
        [SerializeField, Tooltip("The canvas to which this container belongs")]
        private Canvas canvas;

        private void Awake()
        {
            // Registers in Awake so launchers reading the channel later find it; a second
            // container overwrites the first.
            tooltipChannel.InitTooltipContainer(this);
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(tooltipChannel, canvas);
        }

        #endregion

    }
}
