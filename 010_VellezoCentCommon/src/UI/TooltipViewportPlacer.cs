using System.Collections;
using UnityEngine;
using Vellezo.Cent.Common.UI.Tooltips; //TooltipContainerChannel

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// This behavior dynamically repositionates the tooltip to keep it in the viewport
    /// </summary>
    public class TooltipViewportPlacer : MonoBehaviour
    {
        [SerializeField]
        private CanvasGroup canvasGroup;
        [SerializeField]
        private TooltipContainerChannel containerChannel;

        [SerializeField, Space(10f)]
        private Vector3 offset;
        [SerializeField]
        private float padding;

        private RectTransform objRectTransform;
        private Vector3 lastMousePos;

        private void Awake()
        {
            objRectTransform = GetComponent<RectTransform>();
        }

        private void Start()
        {
            StartCoroutine(InViewport());
        }

        private void Update()
        {
            // Placement reruns only when the mouse moves, which keeps Update cheap while idle.
            if (lastMousePos != UnityEngine.Input.mousePosition)
            {
                lastMousePos = UnityEngine.Input.mousePosition;
                MoveInViewport();
            }
        }

        /// <summary>
        /// Apply viewport behavior as soon as possible without overlap
        /// </summary>
        /// <returns>IEnumerator for coroutine</returns>
        private IEnumerator InViewport()
        {
            // Hidden for one frame so the tooltip is not seen at its prefab position before layout
            // gives rect its size.
            canvasGroup.alpha = 0f;
            // Waits a frame so rect width and height are computed before the placement uses them.
            yield return null;
            RecalculateViewPort();
            canvasGroup.alpha = 1f;
        }

        /// <summary>
        /// Moves the tooltip to a position that prevents it from exiting the viewport
        /// </summary>
        private void MoveInViewport()
        {
            // Skips placement out of play mode or when the window lacks focus, when the mouse
            // position is not meaningful.
            if (!Application.isPlaying || !Application.isFocused)
            {
                return;
            }

            RecalculateViewPort();
        }

        private void RecalculateViewPort()
        {
            TooltipContainer container = containerChannel.GetTooltipContainer();

            // z is zeroed so the tooltip stays on the canvas plane whatever the offset holds.
            Vector3 possibleTooltipPosition = lastMousePos + offset;
            possibleTooltipPosition.z = 0f;

            // Overflows viewport, moved to the left by the overflow amount
            float rightBorderOverflow = Screen.width - (possibleTooltipPosition.x + objRectTransform.rect.width * container.ScaleFactor / 2f) - padding;
            if (rightBorderOverflow < 0)
            {
                possibleTooltipPosition.x += rightBorderOverflow;
            }

            // The same as before but for the left border
            float leftBorderOverflow = 0 - (possibleTooltipPosition.x - objRectTransform.rect.width * container.ScaleFactor / 2f) + padding;
            if (leftBorderOverflow > 0)
            {
                possibleTooltipPosition.x += leftBorderOverflow;
            }

            // Overflows viewport, moved to the top by the overflow amount
            float topBorderOverflow = Screen.height - (possibleTooltipPosition.y + objRectTransform.rect.height * container.ScaleFactor) - padding;
            if (topBorderOverflow < 0)
            {
                possibleTooltipPosition.y = lastMousePos.y - offset.y - objRectTransform.rect.height * container.ScaleFactor;
            }

            transform.position = possibleTooltipPosition;
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(canvasGroup, containerChannel);
        }

        #endregion

    }
}
