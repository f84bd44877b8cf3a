/*
 * Shows a StressConsequence as up to three lines: morale, stress and troop opinion. Each line is
 * visible only when its value is non-zero, and a "no consequence" text appears when all three are
 * hidden. Each visible line fills one shared localized template with a heading and a signed value.
 * Troop opinion's value first passes through its own points template.
 */
using Vellezo.Cent.Camp.Buffers;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Stress.UI
{
    public class StressConsequenceDisplay : MonoBehaviour
    {
        [Header("Text boxes"), SerializeField] private TMP_Text txtMoraleChange;
        [SerializeField] private TMP_Text txtStressChange;
        [SerializeField] private TMP_Text txtTroopOpinionChange;
        [SerializeField] private TMP_Text txtNoConsequence;

        [Header("Lines"), SerializeField] private RectTransform lineContainerMorale;
        [SerializeField] private RectTransform lineContainerStressChange;
        [SerializeField] private RectTransform lineContainerTroopOpinion;

        [Header("Localizable texts"), SerializeField] private LocalizableText alterationMessage;
        [SerializeField] private LocalizableText titleMorale;
        [SerializeField] private LocalizableText titleTroopOpinion;
        [SerializeField] private LocalizableText titleStress;
        [SerializeField] private LocalizableText pointsAlteration;


        public void DisplayConsequence(StressConsequence consequence)
        {
            // Fetched once and reused for every line; FillLine builds a new setter from it each
            // time, so one line's substitutions never reach the next.
            string template = alterationMessage.GetLocalizedText();

            // Line Morale
            bool displayMorale = DisplayLine(lineContainerMorale, consequence.Morale);
            if (displayMorale)
            {
                FillLine(txtMoraleChange, template, titleMorale,
                            consequence.Morale.NumberToString(prependPlus: true));
            }

            // Line Stress
            bool displayStress = DisplayLine(lineContainerStressChange, consequence.StressVariation);
            if (displayStress)
            {
                FillLine(txtStressChange, template, titleStress,
                            consequence.StressVariation.NumberToString(prependPlus: true));
            }

            // Line Troop opinion
            bool displayTroopOpinion = DisplayLine(lineContainerTroopOpinion, consequence.TroopOpinion);
            if (displayTroopOpinion)
            {
                // Extra wrapping step: the signed opinion fills pointsAlteration's VAL, and that
                // whole text becomes the line template's VAL.
                var lps = new LocalizationParameterSetter(pointsAlteration.GetLocalizedText());
                lps.SetParam("VAL", consequence.TroopOpinion.NumberToString(prependPlus: true));
                FillLine(txtTroopOpinionChange, template, titleTroopOpinion, lps.Text);
            }

            // True only when all three lines were hidden, that is when every value is zero.
            bool noConsequence = !(displayMorale || displayStress || displayTroopOpinion);
            txtNoConsequence.gameObject.SetActive(noConsequence);
        }

        /// <summary>
        /// Display (true) or hide (false) the container of one consequence line
        /// </summary>
        /// <returns>the line is displayed</returns>
        private bool DisplayLine(RectTransform line, int alteration)
        {
            // Zero means no change, so the line is hidden; negative and positive values are both
            // shown.
            bool display = alteration != 0;
            line.gameObject.SetActive(display);
            return display;
        }

        /// <summary>
        /// The template string is shared between calls; a fresh setter per call keeps the NAME and
        /// VAL substitutions of each line separate.
        /// </summary>
        private void FillLine(TMP_Text txtField, string template, Localization.LocalizableText heading, string value)
        {
            var lps = new LocalizationParameterSetter(template);
            lps.SetParam("NAME", heading.GetLocalizedText());
            lps.SetParam("VAL", value);
            txtField.SetText(lps.Text);
        }

        // Called automatically in the editor when any change is detected
        private void OnValidate()
        {
        }
    }
}
