using PixelCrushers.DialogueSystem;

using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Listeners
{
    public class ResponseListener : MonoBehaviour
    {
        [SerializeField] private ConversationBroadcaster conversationBroadcaster;

        // called by dialogue system
        private void OnConversationResponseMenu(Response[] responses)
        {
            conversationBroadcaster.OnResponseMenuShowing(responses);
        }

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (conversationBroadcaster == null)
                Debug.LogWarning("conversationBroadcaster collaborator not setup");
#endif
        }
    }
}
