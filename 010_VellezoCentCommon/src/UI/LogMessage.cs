using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Unit of <see cref="LogPublisher"/> containing a text message
    /// </summary>
    public class LogMessage : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtMessage;

        /// <summary>
        /// String contained in this log message
        /// <example>
        /// <c>
        /// string text = logMessage.CurrentText;
        /// text.Contains("was found");
        /// </c>
        /// </example>
        /// </summary>
        public string CurrentText => txtMessage.text;

        /// <summary>
        /// Changes the contained text with the given parameter
        /// </summary>
        /// <param name="text">Text to display in this message</param>
        public void SetText(string text)
        {
            txtMessage.text = text;
        }

        private void OnValidate()
        {
        }
    }
}
