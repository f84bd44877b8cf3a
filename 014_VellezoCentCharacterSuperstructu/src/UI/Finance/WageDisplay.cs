/*
 * Writes one CalculatedWage into the wage screen. Gross, net, fixed and additional yearly costs
 * each become a formatted number in their own text, and the installments count is placed into a
 * localized sentence. Every call overwrites all five texts, so it can be repeated whenever a new
 * wage is passed in.
 */
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Finance
{
    /* Visible representation of the revised finance i.e. livelihood of the Player in charge of Centurions. */
    public class WageDisplay : MonoBehaviour
    {

        [SerializeField]
        private TMP_Text txtGrossYearlyWage = null;

        [SerializeField]
        private TMP_Text txtNetYearlyWage = null;

        [SerializeField]
        private TMP_Text txtFixedYearlyCosts = null;

        [SerializeField]
        private TMP_Text txtAdditionalYearlyCosts = null;


        [Space]

        [SerializeField]
        private TMP_Text txtInstallmentsDescription = null;

        [SerializeField]
        private LocalizableText installmentsDescription = null;


        public void DisplayWage(CalculatedWage wage)
        {
            // Each of the four amounts goes through ReadableValue.NumberToString with no second
            // argument.
            txtGrossYearlyWage.SetText(ReadableValue.NumberToString(wage.Gross));

            txtNetYearlyWage.SetText(ReadableValue.NumberToString(wage.Net));

            txtFixedYearlyCosts.SetText(ReadableValue.NumberToString(wage.FixedCosts));

            txtAdditionalYearlyCosts.SetText(ReadableValue.NumberToString(wage.AdditionalCosts));

            // The localized installments sentence is fetched again on each call, and PAR1 is
            // replaced with wage.Installments as given, without the NumberToString formatting used
            // for the amounts.
            var parameterizer = new LocalizationParameterSetter(installmentsDescription.GetLocalizedText());
            parameterizer.SetParam("PAR1", wage.Installments);
            txtInstallmentsDescription.SetText(parameterizer.Text);
        }


        /// <summary>
        /// Checks in the editor that all six serialized references are assigned.
        /// </summary>
        private void OnValidate()
        {
            this.AssertFieldNotNull(nameof(txtGrossYearlyWage), txtGrossYearlyWage);

            this.AssertFieldNotNull(nameof(txtNetYearlyWage), txtNetYearlyWage);

            this.AssertFieldNotNull(nameof(txtFixedYearlyCosts), txtFixedYearlyCosts);

            this.AssertFieldNotNull(nameof(txtAdditionalYearlyCosts), txtAdditionalYearlyCosts);
            

            this.AssertFieldNotNull(nameof(txtInstallmentsDescription), txtInstallmentsDescription);
            
            this.AssertFieldNotNull(nameof(installmentsDescription), installmentsDescription);
        }
    }
}
