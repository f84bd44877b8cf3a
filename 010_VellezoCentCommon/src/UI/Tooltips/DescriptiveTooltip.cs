using TMPro; //TMP_Text

namespace Vellezo.Cent.Common.UI.Tooltips
{
    /// <summary>
    /// Behavior of a tooltip with a title and a description
    /// </summary>
    public class DescriptiveTooltip : UnityEngine.MonoBehaviour
    {
        [UnityEngine.SerializeField]
        private TMP_Text txtTitle;
        [UnityEngine.SerializeField]
        private TMP_Text txtDescription;

        /// <summary>
        /// Sets the content of the  tooltip
        /// </summary>
        /// <param name="title">The title of the tooltip</param>
        public void SetTitle(string title)
        {
            // Blank or whitespace titles hide the title object; it is never shown again by a later
            // valid title.
            if (string.IsNullOrWhiteSpace(title))
            {
                HideTitle();
                return;
            }
            txtTitle.text = title;
        }
        /// <summary>
        /// Sets the content of the  tooltip
        /// </summary>
        /// <param name="text">The description of the tooltip</param>
        public void SetText(string text)
        {
            txtDescription.text = text;
        }

        private void HideTitle()
        {
            txtTitle.gameObject.SetActive(false);
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(txtTitle, txtDescription);
        }

        #endregion

    }
}
