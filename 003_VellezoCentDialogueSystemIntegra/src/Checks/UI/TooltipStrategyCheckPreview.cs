/*
 * Tooltip strategy for a dialogue response button that previews the check behind the response's
 * destination entry. LaunchTooltip returns null when the entry holds no check. Otherwise it
 * instantiates a CheckPreview under the container and fills it with the testee, the abilities and
 * a difficulty adjusted by the pending check modifiers for the entry's response id. It then tells
 * the instruction disabler that a tooltip was shown.
 */
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.DialogueSystemIntegration.Storage;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using PixelCrushers.DialogueSystem;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Checks.UI
{
    public class TooltipStrategyCheckPreview : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField]
        private CheckPreview previewPrefab;
        [SerializeField] 
        private StandardUIResponseButton responseButton;

        [SerializeField, Space(10)] 
        private ChecksInterpreter checksInterpreter;

        [SerializeField, Space(10)]
        private MainCharactersStorage mainCharactersStorage;

        [SerializeField] 
        private CheckModifierCarrier nextCheckModifier;

        [SerializeField] 
        private EntityAccessor entityLayer;

        [SerializeField, Space(10), 
            Tooltip("The component determining whether instructions regarding the Check Preview must be displayed to the user")] 
        private CheckPreviewInstructionDisabler instructionDisabler;

        public GameObject LaunchTooltip(Transform container)
        {
            Response response = responseButton.response;

            //no check to visualize
            if (!checksInterpreter.HasCheck(response.destinationEntry))
            {
                // Returning null tells the caller that this response has no tooltip.
                return null;
            }

            CheckPreview display = Instantiate(previewPrefab, container);

            //formation checks involve the whole unit, otherwise the lead character
            string testeeName = Field.LookupBool(response.destinationEntry.fields, checksInterpreter.FieldFormationCheck) ? 
                entityLayer.GetCenturyAccessor().GetNameShort() : mainCharactersStorage.Lead.Name;

            display.SetTestee(testeeName);

            display.SetAbilities(Field.LookupValue(response.destinationEntry.fields,
                checksInterpreter.FieldAbilities));

            int difficulty = Field.LookupInt(response.destinationEntry.fields,
                checksInterpreter.FieldDifficulty);

            // When the entry has no response id field, 0 is used as the id for looking up
            // modifiers.
            int responseId = 0;
            if (Field.FieldExists(response.destinationEntry.fields, checksInterpreter.FieldResponseId))
            {
                responseId = Field.LookupInt(response.destinationEntry.fields, checksInterpreter.FieldResponseId);
            }

            var difficultyModifiers = nextCheckModifier.Peek(responseId);

            // The modifiers are added to the base difficulty, so a base of 40 with modifiers +5
            // and -10 is previewed as 35.
            difficulty += difficultyModifiers.Sum(dm => dm.Modifier);

            // Modifiers are published before the difficulty is set so that the table lists the
            // same terms that were summed into the slider value.
            display.PublishModifiers(difficultyModifiers);
            display.SetDifficulty(difficulty);

            // Recording the tooltip here lets the disabler turn off the check instruction once the
            // instruction has also been shown.
            instructionDisabler.RegisterTooltipDisplayed();
            return display.gameObject;

        }

        private void OnValidate()
        {
        }

    }
}
