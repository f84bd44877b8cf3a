/*
 * Shows a hover instruction when the player has the option on and at least one response leads to
 * an entry with a check. Each time it does, it tells CheckPreviewInstructionDisabler. The text is
 * cleared whenever a new conversation line is prepared, so an instruction lasts from one response
 * menu until the next spoken line.
 */
using Vellezo.Cent.Common.Options;
using Vellezo.Cent.DialogueSystemIntegration.Checks;
using Vellezo.Cent.DialogueSystemIntegration.Listeners;
using PixelCrushers.DialogueSystem;
using System.Linq;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.TextDisplay.UI
{
    public class ResponseInstructionPublisher : MonoBehaviour
    {
        [SerializeField] private ChecksInterpreter checksInterpreter;
        [SerializeField] private ConversationBroadcaster conversationBroadcaster;
        [SerializeField] private InstructionMessageSet instructionMessages;
        [SerializeField] private CheckPreviewInstructionDisabler instructionDisabler;
        [SerializeField] private OptionOnOff showCheckInstructionOption;
        [Space]
        [SerializeField] private TMP_Text txtInstructions;

        private void Awake()
        {
            conversationBroadcaster.ResponseMenuShowing += ConversationBroadcaster_ResponseMenuShowing;
            conversationBroadcaster.ConversationLinePrepared += ConversationBroadcaster_ConversationLinePrepared;
        }

        private void OnDestroy()
        {
            conversationBroadcaster.ResponseMenuShowing -= ConversationBroadcaster_ResponseMenuShowing;
            conversationBroadcaster.ConversationLinePrepared -= ConversationBroadcaster_ConversationLinePrepared;
        }

        private void ConversationBroadcaster_ResponseMenuShowing(object sender, Response[] responses)
        {
            // The option is tested first, so HasCheck is not called at all when instructions are
            // off. Any stops at the first response that has a check.
            if (showCheckInstructionOption.IsEnabled() && responses.Any(r => checksInterpreter.HasCheck(r.destinationEntry)))
            {
                txtInstructions.SetText(instructionMessages.CheckHover, true);
                // Registered only when the instruction was actually set.
                instructionDisabler.RegisterInstructionDisplayed();
            }
        }

        private void ConversationBroadcaster_ConversationLinePrepared(object sender, Subtitle e)
        {
            txtInstructions.text = string.Empty;
        }

        private void OnValidate()
        {
        }
    }
}
