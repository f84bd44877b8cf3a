using UnityEngine;
using UnityEngine.UI; //slider

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// ValueAdjustementDisplay that uses a slider to show a number
    /// </summary>
    public class ValueAdjustementDisplaySlider : ValueAdjustementDisplay
    {
        [SerializeField]
        private Slider sldValue;

        /// <summary>
        /// Displays a number with a slider
        /// </summary>
        /// <param name="value">The value to show</param>
        public override void DisplayValue(int value)
        {
            // Setting value fires the slider's onValueChanged, and the slider clamps values
            // outside its min and max.
            sldValue.value = value;
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(sldValue);
        }

        #endregion
    }
}
