/*
 * Marks responses that lead to a check. When the response menu is about to show, each response
 * whose destination entry the ChecksInterpreter reports as having a check gets the localized
 * checkMarker text and a space put in front of it.
 */
using Vellezo.Cent.DialogueSystemIntegration.Checks;
using Vellezo.Cent.DialogueSystemIntegration.Listeners;
using Vellezo.Cent.Localization;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.TextDisplay
{
    public class ResponseProcessor : MonoBehaviour
    {
        [SerializeField] private ChecksInterpreter checksInterpreter;
        [SerializeField] private LocalizableText checkMarker;
        [Space]
        [SerializeField] private ConversationBroadcaster conversationBroadcaster;

        private void Awake()
        {
            conversationBroadcaster.ResponseMenuShowing += ConversationBroadcaster_ResponseMenuShowing;
        }

        private void OnDestroy()
        {
            conversationBroadcaster.ResponseMenuShowing -= ConversationBroadcaster_ResponseMenuShowing;
        }

        private void ConversationBroadcaster_ResponseMenuShowing(object sender, Response[] responses)
        {
            foreach (var response in responses)
            {
                if (checksInterpreter.HasCheck(response.destinationEntry))
                {
                    // The Response's own text is changed in place. For example, a marker "!" and
                    // the text "Lie" give "! Lie".
                    response.formattedText.text = checkMarker.GetLocalizedText()
                        + " " + response.formattedText.text;
                }
            }
        }

        private void OnValidate()
        {
        }
    }
}
