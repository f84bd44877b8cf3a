/*
 * Builds the coloured texts shown in a check preview: the testee's name, the list of abilities
 * with their weights, and a conversion of a raw difficulty into a display scale.
 * ComposeDisplayText receives the (ability id, weight) pairs that the interpreter parsed, turns
 * each id into a translated name and appends one enclosed, coloured segment per ability. All
 * colouring goes through the shared TextColorConverter, using the SharedColor assets.
 */
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Checks
{
    public class ChecksDisplayComposer : ScriptableObject
    {
        [SerializeField,
            Tooltip("Precedes the name of an ability")] 
        private string abilityEncloserOpen;
        [SerializeField,
            Tooltip("Follows the name of an ability")] 
        private string abilityEncloserClose;
        [SerializeField,
            Tooltip("sign that introduces the weight after an ability")] 
        private string weightSign;

        /// <summary>
        /// difficultyScale is the divisor in DifficultyDisplayValue, so it must not be zero.
        /// </summary>
        [SerializeField, Space(10),
            Tooltip("Scale used to represent the difficulty")] 
        private int difficultyScale;
        [SerializeField,
            Tooltip("Minimum value used to represent difficulty")] 
        private int difficultyMinValue;

        [SerializeField, Space(10)] 
        private AbilityNameRetriever abilityNameRetriever;

        #region Colors

        [SerializeField, Space(10)] 
        private SharedColor testeeColor;

        [SerializeField,
            Tooltip("Color of the symbol used to enclose Ability names")] 
        private SharedColor encloserColor;

        [SerializeField] 
        private SharedColor abilityColor;

        [SerializeField] 
        private SharedColor weightSignColor;

        [SerializeField] 
        private SharedColor weightColor;

        [SerializeField] 
        private TextColorConverter textColorConverter;

        #endregion Colors

        public string ComposeTesteeText(string testeeName)
        {
            return textColorConverter.ColorText(testeeName, testeeColor.Color);
        }

        /// <summary>
        /// Prepare the text to be displayed to the user, which highlights the Abilities involved
        /// in the check and their respective weights
        /// </summary>
        /// <param name="abilityFactors">
        /// List of (Ability Id, weight) unpacked from the Dialogue System
        /// </param>
        /// <returns>
        /// Text to be displayed
        /// </returns>
        public string ComposeDisplayText(List<(string, int)> abilityFactors)
        {
            StringBuilder sb = new StringBuilder();
            // Segments are appended in input order with no separator between them, so the
            // enclosers alone mark where one ability ends and the next begins. An empty list gives
            // an empty string.
            foreach ((string abilitiesId, int weight) in abilityFactors)
            {
                string  abilityName = abilityNameRetriever.GetTranslatedName(abilitiesId);
                ComposeAbilityText(abilityName, weight, sb);
            }
            return sb.ToString();
        }

        public int DifficultyDisplayValue(int difficultyRealValue)
        {
            // Integer division groups raw difficulties into bands of difficultyScale, offset by
            // difficultyMinValue. With scale 10 and minimum 1, raw 1 to 10 give 1, raw 11 gives 2
            // and raw 99 gives 10. Raw 0 gives (-1)/10, which truncates to 0, and so also gives 1.
            return (difficultyRealValue - 1) / difficultyScale + difficultyMinValue;
        }

        private void ComposeAbilityText(string ability, int weight, StringBuilder sb)
        {
            sb.Append(textColorConverter.ColorText(abilityEncloserOpen, encloserColor.Color));
            sb.Append(textColorConverter.ColorText(ability, abilityColor.Color));

            // A weight of 1 is the default and is left out. Any other weight, including 0 or a
            // negative one, is shown after the weight sign, so a weight of 2 appears as open
            // encloser, name, sign, "2", close encloser.
            if (weight != 1)
            {
                sb.Append(textColorConverter.ColorText(weightSign, weightSignColor.Color));
                sb.Append(textColorConverter.ColorText(
                    ReadableValue.NumberToString(weight, false), weightColor.Color));
            }
            sb.Append(textColorConverter.ColorText(abilityEncloserClose, encloserColor.Color));
        }

        private void OnValidate()
        {
        }
    }
}
