using Vellezo.Cent.Common.Tooltips;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Commitments.Tooltips
{
    /// <summary>
    /// Used to display Tooltips about Commitments
    /// </summary>
    public class TooltipCommitment : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtTitle;

        [Space]
        [SerializeField, Tooltip("Shows a single element of text of the tooltip")]
        private TMP_Text txtElementPrefab;
        [SerializeField, Tooltip("Shows a less important element of text of the tooltip")]
        private TMP_Text txtLesserElementPrefab;

        [SerializeField]
        private Transform containerInitiativeCapacity;

        [SerializeField]
        private Transform containerClashCapacity;

        [SerializeField]
        private Transform containerTurnCosts;

        [SerializeField]
        private Transform containerOther;

        [Space]
        [SerializeField]
        private TooltipTextStyler textStyler;

        /// <summary>
        /// Sets this Tooltip's title, adding the provided subtitle depending on formatting
        /// </summary>
        /// <param name="title">Main title of the tooltip</param>
        /// <param name="subTitle">subtitle</param>
        public void SetTitle(string title, string subTitle)
        {
            txtTitle.text = textStyler.MakeTitle(title, subTitle);
        }

        /// <summary>
        /// Adds an element to the Initiative Capacity container of the Tooltip
        /// </summary>
        /// <param name="text">Text to add</param>
        /// <param name="indentLevel">The amount of indentation to add to the text</param>
        public void AddElementInitiative(string text, int indentLevel = 0)
        {
            AddElement(text, indentLevel, containerInitiativeCapacity);
        } 

        /// <summary>
        /// Adds an element to the Clash Capacity container of the Tooltip
        /// </summary>
        /// <param name="text">Text to add</param>
        /// <param name="indentLevel">The amount of indentation to add to the text</param>
        public void AddElementClash(string text, int indentLevel = 0)
        {
            AddElement(text, indentLevel, containerClashCapacity);
        }

        /// <summary>
        /// Adds an element to the Turn Costs container of the Tooltip
        /// </summary>
        /// <param name="text">Text to add</param>
        /// <param name="indentLevel">The amount of indentation to add to the text</param>
        public void AddElementTurnCosts(string text, int indentLevel = 0)
        {
            AddElement(text, indentLevel, containerTurnCosts);
        } 

        /// <summary>
        /// Adds an element to the Other container of the Tooltip
        /// </summary>
        /// <param name="text">Text to add</param>
        /// <param name="indentLevel">The amount of indentation to add to the text</param>
        public void AddElementOther(string text, int indentLevel = 0)
        {
            AddElement(text, indentLevel, containerOther);
        }

        /// <summary>
        /// Hides the Other section if no text is published.
        /// </summary>
        public void HideSectionOther()
        {
            containerOther.gameObject.SetActive(false);
        }

        /// <summary>
        /// Null or empty text adds no element, so callers may pass optional text without checking
        /// it first.
        /// </summary>
        private void AddElement(string text, int indentLevel, Transform container)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            TMP_Text prefab;
            string elementString;
            // Any indent above zero switches to the lesser prefab and lets the styler indent the
            // text; zero or negative indent uses the main prefab with the text unchanged.
            if (indentLevel > 0)
            {
                prefab = txtLesserElementPrefab;
                elementString = textStyler.IndentElement(text, indentLevel);
            } else {
                prefab = txtElementPrefab;
                elementString = text;
            }

            // Each call creates a new text object in the chosen container; nothing here removes
            // earlier elements.
            TMP_Text instance = Instantiate(prefab, container);
            instance.text = elementString;
        }

        private void OnValidate() { }
    }
}
