/*
 * Fills one text with either a localized count of the Player's extra points or a localized failure
 * message. It can also clear and hide that text.
 */
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Expertise
{
    /* Frame containing the description of the extra points assignable to the Player. */
    public class ExpertiseExtraDescription : MonoBehaviour
    {

        [SerializeField]
        private TMP_Text txtExtraDescription = null;


        [SerializeField]
        private LocalizableText extraPointsTemplate = default;

        [SerializeField]
        private LocalizableText extraFailedMessage = default;


        // ======

        public void PublishExtraPoints(int extraPoints)
        {
            // Only a strictly positive count uses the template. For example, 3 puts the formatted
            // number in place of PAR1, while 0 or -2 both show extraFailedMessage.
            if(extraPoints > 0)
            {
                var parameterizer = new LocalizationParameterSetter(extraPointsTemplate.GetLocalizedText());
                parameterizer.SetParam("PAR1", ReadableValue.NumberToString(extraPoints));
                txtExtraDescription.SetText(parameterizer.Text);
            }

            else 
                txtExtraDescription.SetText(extraFailedMessage.GetLocalizedText());
        }


        public void HideExtraPoints()
        {
            // Emptying the text before deactivating means a later reactivation shows nothing
            // stale; nothing in this class reactivates the object.
            txtExtraDescription.SetText(string.Empty);
            txtExtraDescription.gameObject.SetActive(false);
        }


        private void OnValidate()
        {
            this.AssertFieldNotNull(nameof(txtExtraDescription), txtExtraDescription);


            this.AssertFieldNotNull(nameof(extraPointsTemplate), extraPointsTemplate);

            this.AssertFieldNotNull(nameof(extraFailedMessage), extraFailedMessage);
        }
    }
}
