using UnityEngine;
using TMPro; //TMP_Text
using Vellezo.Cent.Common.Utils; //ReadableValue

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Shows a pair (name, value) where name and value are texts
    /// </summary>
    public class TextPair : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtName;
        [SerializeField]
        private TMP_Text txtValue;

        /// <summary>
        /// Sets the content of the pair
        /// </summary>
        /// <param name="name">The name part</param>
        /// <param name="value">The value part</param>
        public void SetContent(string name, int value)
        {
            txtName.text = name;
            // The int overload formats through ReadableValue without a plus sign; use the string
            // overload for preformatted values.
            txtValue.text = ReadableValue.NumberToString(value);
        }
        /// <summary>
        /// Sets the content of the pair
        /// </summary>
        /// <param name="name">The name part</param>
        /// <param name="value">The value part</param>
        public void SetContent(string name, string value)
        {
            txtName.text = name;
            txtValue.text = value;
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(txtName, txtValue);
        }

        #endregion

    }
}
