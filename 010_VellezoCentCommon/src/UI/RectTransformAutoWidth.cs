using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Component to resize the width of a <see cref="RectTransform"/>
    /// with support for the size shown for each unit of a ranged value
    /// </summary>
    public class RectTransformAutoWidth : MonoBehaviour
    {
        [SerializeField] private RectTransform rtResizable;
        [SerializeField, Tooltip("The amount of pixels of slider width" +
            " for each unit of the value range contained by the slider")]
        private float widthPerUnit;

        /// <summary>
        /// Recalculates the size contained by the <see cref="RectTransform"/> attached to this component
        /// </summary>
        /// <param name="minValue">Minimum allowed value for owner sliders</param>
        /// <param name="maxValue">Maximum value allowed for owner sliders</param>
        public void Resize(float minValue, float maxValue)
        {
            // Abs lets the bounds come in either order; a range of -5 to 5 at 10 pixels per unit
            // gives 100 pixels.
            float sldTotalValue = Mathf.Abs(maxValue - minValue);

            // Only the width changes; the height stays as it is.
            rtResizable.sizeDelta = new Vector2(sldTotalValue * widthPerUnit, rtResizable.sizeDelta.y);
        }

        private void OnValidate()
        {
        }
    }
}
