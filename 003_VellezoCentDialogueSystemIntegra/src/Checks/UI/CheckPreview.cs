/*
 * Fills a check preview widget, a UI component showing the testee, the abilities with their
 * weights, a difficulty slider and a table of difficulty modifiers. The raw ability text is parsed
 * by ChecksInterpreter and formatted by ChecksDisplayComposer, and difficulties go through the
 * same composer's display scale, both for the slider's maximum in Awake and for each value that is
 * set.
 */
using Vellezo.Cent.Common.UI;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.DialogueSystemIntegration.Checks.UI
{

    public class CheckPreview : MonoBehaviour
    {
        [SerializeField, 
            Tooltip("Shows which entity the check refers to")]
        private TMP_Text txtTestee;
        [SerializeField, Tooltip("Shows the abilities involved in the check")] 
        private TMP_Text txtAbilities;

        [SerializeField,
            Tooltip("A Slider used to indicate the difficulty of the check")]
        private Slider sldDifficulty;

        [SerializeField,
            Tooltip("The table containing further modifiers to the Check Difficulty")]
        private HeaderValueTable modifiersTable;

        [SerializeField, Space(10),
            Tooltip("Interprets the check description received by the dialogue system to obtain the actual data")]
        private ChecksInterpreter checksInterpreter;
        [SerializeField,
            Tooltip("Composes the string to display with the details of the check")] 
        private ChecksDisplayComposer checkComposer;

        public void SetTestee(string testeeName) 
        {
            txtTestee.SetText(checkComposer.ComposeTesteeText(testeeName));
        }

        private void Awake()
        {
            sldDifficulty.minValue = 0;
            // The maximum is the display value of a raw difficulty of 99, so that raw range fills
            // the slider. Higher values are clamped to the maximum by the Slider.
            sldDifficulty.maxValue = checkComposer.DifficultyDisplayValue(99);
        }

        public void SetAbilities(string abilities) 
        {
            List<(string, int)> abilityFactors = checksInterpreter.GetAbilitiesText(abilities);           
            string displayText = checkComposer.ComposeDisplayText(abilityFactors);
            txtAbilities.SetText(displayText);
        }
            

        public void SetDifficulty(int difficulty)
        {
            // Callers pass the final raw difficulty, with modifiers already added, which is scaled
            // here into the slider's range.
            sldDifficulty.value = checkComposer.DifficultyDisplayValue(difficulty);
        }

        public void PublishModifiers(IReadOnlyCollection<CheckModifier> difficultyModifiers)
        {
            // When there are no modifiers the table is hidden instead of being shown empty.
            if(difficultyModifiers.Count == 0)
            {
                modifiersTable.gameObject.SetActive(false);
                return;
            }
            foreach (CheckModifier dm in difficultyModifiers)
            {
                // Rows are added without clearing the table first, so each preview instance is
                // meant to be filled once.
                modifiersTable.AddElement(dm.Description, dm.Modifier, true);
            }
        }

        private void OnValidate()
        {
        }
    }
}
