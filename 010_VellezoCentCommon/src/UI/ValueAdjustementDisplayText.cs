using UnityEngine;
using TMPro; //TMP_Text
using Vellezo.Cent.Common.Utils; //ReadableValue

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// ValueAdjustementDisplay that uses a TMP label to show a number
    /// </summary>
    public class ValueAdjustementDisplayText : ValueAdjustementDisplay
    {
        [SerializeField]
        private TMP_Text txtValue;
        [SerializeField]
        private bool prependPlus;

        /// <summary>
        /// Displays a number with a text label
        /// </summary>
        /// <param name="value">The value to show</param>
        public override void DisplayValue(int value)
        {
            // prependPlus comes from the inspector, so one prefab can show signed deltas and
            // another plain totals.
            txtValue.SetText(ReadableValue.NumberToString(value, prependPlus));
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(txtValue);
        }

        #endregion

    }
}
