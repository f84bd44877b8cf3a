using UnityEngine;
using TMPro;    //TMP_text
using Vellezo.Cent.Localization;   //LocalizableText

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Behavior of an ISwitchLabel based on changing the text of a label
    /// </summary>
    [DisallowMultipleComponent]
    public class SwitchLabelSingle : MonoBehaviour, ISwitchLabel
    {
        /// <summary>
        /// Change the text of the label accordingly
        /// </summary>
        /// <param name="isActive">Whether the switch is active or not</param>
        public void SwitchChange(bool isActive)
        {
            // Text is localized at the moment of the change; a later language switch is not
            // reflected until the next call.
            LocalizableText current = isActive ? activeText : inactiveText;
            txtLabel.SetText(current.GetLocalizedText());
        }

        [SerializeField]
        private TMP_Text txtLabel;
        [SerializeField]
        private LocalizableText activeText;
        [SerializeField]
        private LocalizableText inactiveText;

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(txtLabel);
        }

        #endregion

    }
}
