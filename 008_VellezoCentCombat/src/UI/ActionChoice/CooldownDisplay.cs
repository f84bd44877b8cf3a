/*
 * Shows the remaining cooldown by substituting the count for the PAR1 placeholder in a localized
 * label.
 */
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.ActionChoice {
    public class CooldownDisplay : MonoBehaviour {
        [SerializeField] TMP_Text txtCooldown;
        [SerializeField] LocalizableText cooldownLabel;

        public void SetCooldown(int remaining) { 
            // Every call reactivates the display; nothing in this class hides it again.
            gameObject.SetActive(true);
            var withParam = new LocalizationParameterSetter(
                cooldownLabel.GetLocalizedText());
            withParam.SetParam("PAR1", remaining);
            txtCooldown.text = withParam.Text;
        }

        void OnValidate() {}
    }
}
