using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Wrapper for two sliders acting on a negative and positive side respectively
    /// folded over one another. Sliders are expected to be non-interactable, displays the amount
    /// of currently allocated points
    /// </summary>
    public class SliderDouble : MonoBehaviour
    {
        [SerializeField, Tooltip("The slider used for positive values")] 
        private Slider sldPositive;
        [SerializeField, Tooltip("The slider used for negative values")] 
        private Slider sldNegative;

        private bool isInitialized;

        /// <summary>
        /// Gets the maximum value on the positive side of this object
        /// </summary>
        public int MaxValue => Mathf.RoundToInt(sldPositive.maxValue);
        /// <summary>
        /// Gets the minimum value on the negative side of this object
        /// </summary>
        public int MinValue => -Mathf.RoundToInt(sldNegative.maxValue);

        /// <summary>
        /// Sets the minimum and maximum values for each side of this object
        /// </summary>
        /// <param name="maxNegative">Maximum value of the negative side</param>
        /// <param name="maxPositive">Maximum value of the positive side</param>
        /// <param name="isWholeNumbers">Indicates if the bars are whole values</param>
        public void Init(int maxNegative, int maxPositive, bool isWholeNumbers = true)
        {
            // Both sliders start at zero and grow away from it, since negative values are stored
            // as magnitudes.
            sldPositive.wholeNumbers = sldNegative.wholeNumbers = isWholeNumbers;

            sldPositive.minValue = sldNegative.minValue = 0.0f;

            sldPositive.maxValue = maxPositive;
            // maxNegative is expected to be negative; -3 gives the negative slider a range of 0 to
            // 3.
            sldNegative.maxValue = -maxNegative;

            sldPositive.value = sldPositive.minValue;
            sldNegative.value = sldNegative.minValue;

            isInitialized = true;
        }

        /// <summary>
        /// Depending on the value given, sets a the negative or positive side of this object
        /// </summary>
        /// <param name="value">The new numeric value</param>
        public void SetValue(int value)
        {
            // Only one side shows a value at a time; the other is zeroed. A value of -2 fills 2 on
            // the negative slider.
            if (value < 0)
            {
                sldPositive.value = 0;
                // Values beyond a slider's maximum are clamped by the Slider itself.
                sldNegative.value = -value;
            }
            else
            {
                sldNegative.value = 0;
                sldPositive.value = value;
            }
        }

        private void OnValidate()
        {
        }
    }
}
