using UnityEngine;
using TMPro;  //TMP_Text
using Vellezo.Cent.Common.Tutorial;  //TutorialSectionPresentation

namespace Vellezo.Cent.Common.UI.Tutorial
{
    /// <summary>
    /// Behavior of a display that shows a section of a tutorial
    /// </summary>
    public class TutorialSectionDisplay : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtSection;
        [SerializeField, Tooltip("The container of the Visual element(s) of the section")]
        private Transform visualContainer;

        /// <summary>
        /// Sets the content of the display
        /// </summary>
        /// <param name="presentation">The tutorial section to show</param>
        public void SetContent(TutorialSectionPresentation presentation)
        {
            // Text is always set; the visual is added only when HasVisualElement is true.
            txtSection.SetText(presentation.Text);
            if (presentation.HasVisualElement)
            {
                // Visuals are appended without clearing visualContainer, so calling SetContent
                // twice stacks them.
                Instantiate(presentation.VisualPrefab, visualContainer);
            }
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(txtSection, visualContainer);
        }

        #endregion
    }
}
