/*
 * Wraps text in configurable color markup. The opening template's placeholder is replaced with the
 * color's hex RGB, then the text and the closing tag follow.
 */
using System.Text;
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    public class TextColorConverter : ScriptableObject
    {
        public string ColorText(string text, Color color)
        {
            // ToHtmlStringRGB gives six hex digits with no hash or alpha, so pure red becomes
            // FF0000.
            StringBuilder sbColoredText =
                new StringBuilder(colorOpen.Replace(colorPlaceholder, ColorUtility.ToHtmlStringRGB(color)));

            sbColoredText.Append(text)
                         .Append(colorClose);

            return sbColoredText.ToString();
        }


        private void OnValidate()
        {
            return;
        }


        [SerializeField] private string colorOpen;
        [SerializeField] private string colorPlaceholder;
        [SerializeField] private string colorClose;
    }
}
