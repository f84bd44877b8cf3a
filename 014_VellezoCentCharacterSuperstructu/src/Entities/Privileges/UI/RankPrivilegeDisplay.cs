/*
 * UI component that shows one RankPrivilege. The rank name is shown as given. The administration
 * and stress lines are built by localizing a description template and replacing its PAR1
 * placeholder with the privilege value.
 */
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Privileges.UI
{
    public class RankPrivilegeDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtRankName;
        [SerializeField, Tooltip("Text showing the Administration Bonus")]
        private TMP_Text txtAdministration;
        [SerializeField, Tooltip("Text showing the Stress recovery")]
        private TMP_Text txtStress;
        [SerializeField, Tooltip("Description of the Administration Bonus")]
        private LocalizableText descrAdministration;
        [SerializeField, Tooltip("Description of the Stress recovery")]
        private LocalizableText descrStress;

        public void DisplayPrivilege(string rankName, RankPrivilege privilege)
        {
            txtRankName.SetText(rankName);

            // A new parameter setter is made from the freshly localized text on each call, so the
            // displayed text follows the current language at the time of display.
            LocalizationParameterSetter administrationSetter =
                new LocalizationParameterSetter(descrAdministration.GetLocalizedText());
            // The administration bonus is formatted through ReadableValue.NumberToString with the
            // flag set before substitution.
            administrationSetter.SetParam("PAR1",
                ReadableValue.NumberToString(privilege.AdministrationBonus, true));
            txtAdministration.SetText(administrationSetter.Text);

            LocalizationParameterSetter stressSetter =
                new LocalizationParameterSetter(descrStress.GetLocalizedText());
            // The stress reduction is passed as a raw int, so it does not go through the
            // formatting applied to the administration bonus.
            stressSetter.SetParam("PAR1", privilege.StressReduction);
            txtStress.SetText(stressSetter.Text);
        }

        private void OnValidate()
        {
        }
    }
}
