using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// To display a small text to the user
    /// </summary>
    public class Hint : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtHint;

        /// <summary>
        /// Replaces the whole text on each call.
        /// </summary>
        public void SetText(string text) => txtHint.text = text;

        private void OnValidate()
        {
        }
    }
}
