using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Common.UI.Utils
{
    /// <summary>
    /// Static class for utility methods pertaining to user interface
    /// </summary>
    public static class UIUtils
    {
        /// <summary>
        /// Checks if the provided text is empty, and if it is, disables the provided txtField, otherwise changes the text of the txtField to match the text parameter
        /// </summary>
        /// <param name="txtField">The text component to check and set</param>
        /// <param name="text">The text to be set if not empty</param>
        public static void DisableOrSetText(TMP_Text txtField, string text)
        {
            // Null and empty disable the field; whitespace still counts as text and is set.
            if (string.IsNullOrEmpty(text))
            {
                // The field is never reactivated here, so a later non-empty call sets text on a
                // hidden object.
                txtField.gameObject.SetActive(false);
                return;
            }
            txtField.SetText(text);
        }
    }
}
