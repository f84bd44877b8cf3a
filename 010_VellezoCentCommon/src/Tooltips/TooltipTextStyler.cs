/*
 * Formats tooltip text: indentation is delegated to the assigned TextIndenter, and titles are
 * joined with their subtitle.
 */
namespace Vellezo.Cent.Common.Tooltips
{
    using Vellezo.Cent.Common.General;
    using System.Text;
    using UnityEngine;

    public class TooltipTextStyler : ScriptableObject
    {
        [SerializeField]
        [Tooltip("The component used to indent the tooltip text")]
        private TextIndenter indenter = null;

        public string IndentElement(string elementText, int level)
        {
            return this.indenter.IndentText(elementText, level);
        }

        /// <summary>
        /// For title "Attack" and subtitle "Bonus" returns "Attack - Bonus"; a null, empty or
        /// whitespace subtitle returns the title unchanged.
        /// </summary>
        public string MakeTitle(string title, string subTitle)
        {
            if (string.IsNullOrWhiteSpace(subTitle))
            {
                return title;
            }

            var sb = new StringBuilder(title);
            sb.Append(" - ");
            sb.Append(subTitle);
            return sb.ToString();
        }

        private void OnValidate()
        {
        }
    }
}
