/*
 * Fills a tooltip from a TooltipComposition. The title and subtitle are combined by the text
 * styler into the title label. Each element then becomes a new text object under the element
 * container, cloned from the template chosen by its element type. Elements with a positive indent
 * level have their text indented by the styler first.
 */
using UnityEngine;
using TMPro;    //TMP_Text
using Vellezo.Cent.Common.Tooltips;    //TooltipComposition, TooltipElement

namespace Vellezo.Cent.Common.UI.Tooltips
{
    /// <summary>
    /// Tooltip that shows a title and a list of elements as text
    /// </summary>
    public class TextListTooltip : MonoBehaviour
    {
        [SerializeField, Tooltip("Shows a single element of text of the tooltip")]
        private TMP_Text txtElementPrefab;
        [SerializeField, Tooltip("Shows a less important element of text of the tooltip")]
        private TMP_Text txtLesserElementPrefab;

        [SerializeField, Space, Tooltip("An element of the tooltip that acts as header of a section")]
        private TMP_Text txtSectionHeadline;

        [SerializeField, Space]
        private TMP_Text txtTitle;
        [SerializeField]
        private Transform elementContainer;

        [SerializeField, Space(10f)]
        private TooltipTextStyler textStyler;

        /// <summary>
        /// Populates the tooltip with all its infos
        /// </summary>
        /// <param name="tooltipContent">The content to show</param>
        public void DisplayTooltip(TooltipComposition tooltipContent)
        {
            txtTitle.text = textStyler.MakeTitle(tooltipContent.Title, tooltipContent.SubTitle);
            foreach (TooltipElement tooltipElement in tooltipContent.Elements)
            {
                TMP_Text usedPrefab;
                // Headline elements use the section headline template and Lesser ones use the
                // lesser template. Normal and any other type fall back to the normal element
                // template.
                switch (tooltipElement.ElementType)
                {
                    case TooltipElementType.Normal:
                        usedPrefab = txtElementPrefab;
                        break;
                    case TooltipElementType.Headline:
                        usedPrefab = txtSectionHeadline;
                        break;
                    case TooltipElementType.Lesser:
                        usedPrefab = txtLesserElementPrefab;
                        break;
                    default:
                        usedPrefab = txtElementPrefab;
                        break;
                }

                // Clones are appended to the container, and nothing here removes earlier ones, so
                // each call adds to what is already shown.
                var tooltipText = Instantiate(usedPrefab, elementContainer);
                // An indent level of 0 or less leaves the text unchanged. For example, level 2
                // passes the text and 2 to IndentElement.
                string beautifiedText = tooltipElement.IndentLevel > 0 ? textStyler.IndentElement(tooltipElement.Text, tooltipElement.IndentLevel) : tooltipElement.Text;
                tooltipText.text = beautifiedText;
            }

        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(txtElementPrefab, txtLesserElementPrefab, txtSectionHeadline, txtTitle, elementContainer, textStyler);
        }

        #endregion

    }
}
