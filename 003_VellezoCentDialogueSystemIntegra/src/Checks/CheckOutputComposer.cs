/*
 * Builds the rich-text report shown in the dialogue bubble after a check has been resolved.
 * ComposeOutput writes a success or failure title, then the difficulty (or its hidden
 * replacement), then on a new line the testee's name followed by ability, morale and fatigue terms
 * joined by " + ". Each term goes through the string overload of ComposeValue, which wraps title
 * and value in coloured enclosers. The localized texts and colours are serialized references to
 * shared assets, and the player option read through optionsWrapper decides whether the exact
 * difficulty is revealed.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.DialogueSystemIntegration.Options;
using Vellezo.Cent.Localization;
using System.Text;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Checks
{
    public class CheckOutputComposer : ScriptableObject
    {
        //declared texts, which need to be localized, are shared between
        //players but not assets, therefore they are assets themselves

        [SerializeField, 
            Tooltip("Text used to inform the user of the outcome in case of success")]
        private LocalizableText successOutcome;
        [SerializeField,
            Tooltip("Text used to inform the user of the outcome in case of failure")] 
        private LocalizableText failureOutcome;
        [SerializeField,
            Tooltip("Title of the Ability part of the output")] 
        private LocalizableText ability;
        [SerializeField,
            Tooltip("Title of the Morale modifier")] 
        private LocalizableText morale;
        [SerializeField,
             Tooltip("Title of the Fatigue modifier")] 
        private LocalizableText fatigue;
        [SerializeField,
            Tooltip("Title of the Difficulty part of the output")]
        private LocalizableText difficulty;

        [SerializeField, Space,
            Tooltip("Text shown instead of the exact Check Requirement when it is set as hinnden")] 
        private LocalizableText hiddenDifficultyReplacement;

        [Header("Enclosers")]

        [SerializeField,
             Tooltip("String that precedes each value involved in the check")]
        private string valueEncloserOpen;
        [SerializeField, 
            Tooltip("String that follows each value involved in the check")]
        private string valueEncloserClose;

        [Header("Colors")]

        [SerializeField, 
            Tooltip("Basic color used for the output of the check, to distinguish it from " +
            "normal dialogue text")]
        private Color basicColor;

        [SerializeField, 
            Tooltip("Color used for the parts of the output that indicate success")] 
        private SharedColor successColor;
        [SerializeField, 
            Tooltip("Color used for the parts of the output that indicate failure")]
        private SharedColor failureColor;
        [SerializeField, 
            Tooltip("Color used for the enclosers used to highlight the values involved " +
                    "in the check")]
        private SharedColor valueEncloserColor;

        [SerializeField, Space(10)] 
        private TextColorConverter colorant;


        /// <summary>
        /// Prepare the output of the executed check, to be displayed in the dialogue bubble
        /// </summary>
        /// <param name="outcome">
        /// The output of the executed check
        /// </param>
        /// <param name="testeeName">
        /// readable name of the entity the check referred to
        /// </param>
        public string ComposeOutput(CheckOutcome outcome, string testeeName)
        {

            // One builder collects the whole report so that it can be coloured once more as a
            // block at the end.
            StringBuilder sb = new StringBuilder();
            // The title colour is chosen once from the outcome and reused below for the testee's
            // name, so the name matches the success or failure heading.
            Color titleColor;

            if (outcome.IsSuccessful)
            {
                titleColor = successColor.Color;
                sb.Append(colorant.ColorText(successOutcome.GetLocalizedText(), titleColor));
            }
            else
            {
                titleColor = failureColor.Color;
                sb.Append(colorant.ColorText(failureOutcome.GetLocalizedText(), titleColor));
            }

            TextComposer.AddSpace(sb);

            // When the option is on, the localized replacement string goes through the string
            // overload, so the real number never reaches the text.
            if (optionsWrapper.HideCheckRequirement.IsEnabled())
            {                
                ComposeValue(difficulty.GetLocalizedText(), hiddenDifficultyReplacement.GetLocalizedText(), sb);
            }
            else
            {
                ComposeValue(difficulty.GetLocalizedText(), outcome.Difficulty, sb);
            }

            // The line break splits the report into a verdict line and a breakdown line, for
            // example "Success [Difficulty 40]" and then "Name [Ability 35] + [Morale +3] +
            // [Fatigue -2]".
            sb.AppendLine();

            string coloredName = colorant.ColorText(testeeName, titleColor);
            sb.Append(coloredName);

            TextComposer.AddSpace(sb);

            ComposeValue(this.ability.GetLocalizedText(), outcome.AbilityScore, sb);
            sb.Append(" + ");
            // Morale and fatigue are passed with prependPlus set, while ability and difficulty are
            // not, so only the modifiers ask the formatter for a leading plus.
            ComposeValue(this.morale.GetLocalizedText(), outcome.MoraleModifier, sb, true);
            sb.Append(" + ");
            ComposeValue(fatigue.GetLocalizedText(), outcome.FatigueModifier, sb, true);

            // The basic colour wraps everything, including segments already coloured above, so any
            // plain text between them takes the check colour rather than the normal dialogue
            // colour.
            return colorant.ColorText(sb.ToString(), basicColor);
        }

        /// <summary>
        /// Converts the number with ReadableValue and hands it to the string overload, so numeric
        /// and textual values share one layout.
        /// </summary>
        public void ComposeValue(string title, int value, StringBuilder sb, bool prependPlus = false)
        {
            ComposeValue(title, 
                ReadableValue.NumberToString(value, prependPlus),
                sb);
        }

        /// <summary>
        /// Appends one value segment in the order open encloser, title, space, value and close
        /// encloser, and colours only the enclosers.
        /// </summary>
        public void ComposeValue(string title, string value, StringBuilder sb)
        {
            sb.Append(colorant.ColorText(valueEncloserOpen, valueEncloserColor.Color));
            sb.Append(title);
            TextComposer.AddSpace(sb);
            sb.Append(value);
            sb.Append(colorant.ColorText(valueEncloserClose, valueEncloserColor.Color));
        }

        private void OnValidate()
        {
        }

        [SerializeField, Header("Options")]
        private PrefDialogueOptionsWrapper optionsWrapper;



    }
}
