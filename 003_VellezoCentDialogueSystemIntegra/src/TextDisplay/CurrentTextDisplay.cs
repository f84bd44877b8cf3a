/*
 * Restarts the fade-in of the current dialogue text on every prepared conversation line. The fader
 * is hidden at once and its Show coroutine started, so each line fades in from hidden even if the
 * previous fade had not finished.
 */
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.DialogueSystemIntegration.Listeners;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.TextDisplay
{
    public class CurrentTextDisplay : MonoBehaviour
    {
        [SerializeField] private PlainFader fader;
        [SerializeField] private ConversationBroadcaster conversationBroadcaster;

        private void Awake()
        {
            conversationBroadcaster.ConversationLinePrepared += ConversationBroadcaster_ConversationLinePrepared;
        }

        private void OnDestroy()
        {
            conversationBroadcaster.ConversationLinePrepared -= ConversationBroadcaster_ConversationLinePrepared;
        }

        private void ConversationBroadcaster_ConversationLinePrepared(object sender, PixelCrushers.DialogueSystem.Subtitle e)
        {
            fader.InstantHide();
            StartCoroutine(fader.Show());
        }

        private void OnValidate()
        {
        }
    }
}
