/*
 * Fills the end-of-building result panel from a BuildingOutcome. It picks a success or failure
 * title, shows the quality subtitle only for a successful build that produced quality, and either
 * fills or hides the opinion-change line. It then writes a potential-engineering message, which
 * may be empty. DisplayResult is the only entry point, and GetPotentialEngineeringMessage chooses
 * the engineering text from the serialized message set.
 */
using System.Text;
using Vellezo.Cent.CharacterSuperstructure.Building;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Building
{
    public class BuildingResultDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtTitle;
        [SerializeField, Tooltip("Text used to show that a Quality bonus was applied")] private TMP_Text txtSuperiorQualitySubtitle;
        [SerializeField, Tooltip("Text used to show messages related to Potential Engineering improvement")] private TMP_Text txtPotentialEngineeringImprovement;
        [SerializeField] private TextPair opinionConsequence;

        [Space]
        [SerializeField] private BuildingMessageSet messages;
        [SerializeField] private OpinionNameTable opinionNames;

        public void DisplayResult(BuildingOutcome finalResult)
        {
            string title = finalResult.IsSuccessful ?
                messages.CompletionSuccessful :
                messages.CompletionFailed;

            txtTitle.SetText(title);

            // A failed build keeps the subtitle hidden even if QualityProduced is above zero, and
            // a success with QualityProduced of 0 also hides it.
            bool isSuperiority = finalResult.IsSuccessful && finalResult.QualityProduced > 0;
            txtSuperiorQualitySubtitle.gameObject.SetActive(isSuperiority);
            
            // A zero change hides the opinion line. A non-zero change only sets its content
            // through the "VAL" template parameter and leaves its active state as it is.
            if (finalResult.CaesarOpinionChange != 0)
            {
                LocalizationParameterSetter setter = new LocalizationParameterSetter(messages.XpChangeTemplate);
                setter.SetParam("VAL", finalResult.CaesarOpinionChange.NumberToString(true));

                string caesarText = opinionNames.Caesar.GetLocalizedText();
                opinionConsequence.SetContent(caesarText, setter.Text);
            }
            else
            {
                opinionConsequence.gameObject.SetActive(false);
            }

            string potentialImprovementMessage = GetPotentialEngineeringMessage(finalResult.PotentialImprovement);
            txtPotentialEngineeringImprovement.SetText(potentialImprovementMessage);
        }

        private string GetPotentialEngineeringMessage(PotentialImprovementOutcome outcome)
        {
            // Wraps the chosen text as a leading empty line, then the text and a line break, so it
            // sits one blank line apart from whatever precedes it in the layout.
            string MakeText(string outcomeText)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine();
                sb.AppendLine(outcomeText);
                return sb.ToString();
            }

            // This case is tested before CanImprove, so when both hold, the "too high" message
            // wins.
            if (outcome.IsQualityRequirementMet && !outcome.IsPotentialImprovable)
            {
                return MakeText(messages.PotentialEngineeringTooHigh);
            }

            if (outcome.CanImprove)
            {
                return MakeText(messages.PotentialEngineeringImprovement);
            }

            // When neither case applies, the text field is set to an empty string rather than
            // hidden.
            return string.Empty;
        }

        private void OnValidate()
        {
        }
    }
}
