using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Listeners
{
    public class ConversationListener : MonoBehaviour
    {
        [SerializeField] private ConversationBroadcaster conversationBroadcaster;

        // called by dialogue system
        private void OnConversationEnd(Transform actor)
        {
            conversationBroadcaster.OnConversationEnd();
        }

        // called by dialogue system
        private void OnConversationStart(Transform actor)
        {
            conversationBroadcaster.OnConversationStart();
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
