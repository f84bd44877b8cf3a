/*
 * Shows the end of a Foraging mission: a success or failure label chosen from the outcome, and one
 * name and text pair giving Caesar's opinion change as a localized sentence.
 */
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.CharacterSuperstructure.Foraging;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Foraging
{
    /* Responsible for displaying the final result of a Foraging mission. */
    public class ForagingResultDisplay : MonoBehaviour
    {

        [SerializeField]
        private TMP_Text txtSuccess = null;

        [SerializeField]
        private TMP_Text txtFailure = null;

        [SerializeField]
        private TextPair opinionConsequence = null;
        
        
        [Space]

        [SerializeField]
        private OpinionNameTable opinionNames = null;


        [SerializeField]
        // Message to display relative to the opinion of Caesar
        private LocalizableText opinionChangeMessage = null;


        public void DisplayResult(ForagingOutcome finalResult)
        {
            // Both labels are set from the same flag, so exactly one of them is active after each
            // call.
            txtSuccess.gameObject.SetActive(finalResult.IsMinimumReached);
            txtFailure.gameObject.SetActive(!finalResult.IsMinimumReached);
            
            // VAL in the localized message is replaced by the change as formatted by
            // NumberToString with true. For a change of 5, that formatted number takes the place
            // of VAL.
            LocalizationParameterSetter lpsOpinion = new LocalizationParameterSetter(opinionChangeMessage.GetLocalizedText());
            lpsOpinion.SetParam("VAL",
                    ReadableValue.NumberToString(finalResult.CaesarOpinionChange, true));

            // The first part is Caesar's localized name from opinionNames, and the second is the
            // filled sentence.
            opinionConsequence.SetContent(
                    opinionNames.Caesar.GetLocalizedText(), lpsOpinion.Text);
        }


        private void OnValidate()
        {
            this.AssertFieldNotNull(nameof(txtSuccess), txtSuccess);
            
            this.AssertFieldNotNull(nameof(txtFailure), txtFailure);
            
            this.AssertFieldNotNull(nameof(opinionConsequence), opinionConsequence);


            this.AssertFieldNotNull(nameof(opinionNames), opinionNames);
            
            this.AssertFieldNotNull(nameof(opinionChangeMessage), opinionChangeMessage);
        }
    }
}
