/*
 * Prefixes text with an indent tag, using a tag and placeholder configured on the asset; the
 * indent level fills the placeholder.
 */
using System.Text;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    public class TextIndenter : ScriptableObject
    {
        public string IndentText(string text, int level)
        {
            StringBuilder sbIndentedText = new StringBuilder(text);

            // Every occurrence of the placeholder in the tag is replaced with the level formatted
            // by ReadableValue.NumberToString.
            string indentSpaces = this.indentTag.Replace(this.indentPlaceholder,
                                                   ReadableValue.NumberToString(level, false));

            // Inserted once at index 0, so only the start of the text carries the tag, not each
            // line.
            sbIndentedText.Insert(0, indentSpaces);

            return sbIndentedText.ToString();
        }


        private void OnValidate()
        {
            return;
        }


        [Tooltip("Tag used to indent a tooltip")]
        [SerializeField] private string indentTag;

        [Tooltip("Placeholder that must be replaced with the indent level")]
        [SerializeField] private string indentPlaceholder;
    }
}
