using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Displays rows of <c>ID String - number</c> with colors indicating negative, positive or neutral values
    /// </summary>
    public class HeaderValueTable : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtHeaderPrefab;
        [SerializeField] private TMP_Text txtValuePrefab;
        [SerializeField] private Transform headerContainer;
        [SerializeField] private Transform valueContainer;

        [Header("Coloring")]
        [SerializeField] private TextColorConverter textColorant;
        [SerializeField] private SharedColor positiveColor;
        [SerializeField] private SharedColor negativeColor;

        /// <summary>
        /// Appends a row to the table
        /// </summary>
        /// <param name="header">String ID for the added row</param>
        /// <param name="value">Numeric value corresponding to the ID</param>
        /// <param name="prependPlus">Indicates whether to add a + sign before positive values</param>
        public void AddElement(string header, int value, bool prependPlus)
        {
            TMP_Text elementHeader = Instantiate(txtHeaderPrefab, headerContainer);
            elementHeader.text = header;

            TMP_Text elementValue = Instantiate(txtValuePrefab, valueContainer);
            // The text is filled in first and then wrapped in color, so the color wraps the sign
            // as well as the digits.
            elementValue.text = ReadableValue.NumberToString(value, prependPlus);

            // A value of zero keeps the prefab's default color; only positive and negative rows
            // are recolored.
            if (value > 0)
            {
                elementHeader.text = textColorant.ColorText(elementHeader.text, positiveColor.Color);
                elementValue.text = textColorant.ColorText(elementValue.text, positiveColor.Color);
            }
            else if(value < 0)
            {
                elementHeader.text = textColorant.ColorText(elementHeader.text, negativeColor.Color);
                elementValue.text = textColorant.ColorText(elementValue.text, negativeColor.Color);
            }
        }

        private void OnValidate()
        {
        }
    }
}
