/*
 * Shows a current value and a maximum in two text fields, formatting integers through
 * ReadableValue.
 */
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    public class CurrentMaxDisplay : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtCurrentValue;
        [SerializeField]
        private TMP_Text txtMaxValue;

        public void SetCurrentValue(int value)
        {
            txtCurrentValue.text = ReadableValue.NumberToString(value);
        }

        public void SetMaxValue(int value)
        {
            txtMaxValue.text = ReadableValue.NumberToString(value);
        }

        /// <summary>
        /// Writes the string as given, so the maximum can be non-numeric text.
        /// </summary>
        public void SetMaxValue(string value)
        {
            txtMaxValue.text = value;
        }

        private void OnValidate()
        {

        }
    }
}
