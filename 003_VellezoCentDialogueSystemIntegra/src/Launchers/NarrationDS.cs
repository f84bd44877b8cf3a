using Vellezo.Cent.Common.General;

using PixelCrushers;
using PixelCrushers.DialogueSystem;

using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Launchers
{
    [CreateAssetMenu(fileName = "Narration", menuName = "Cent/Dialogue/Narration")]
    public class NarrationDS : NarrationAbstract
    {
        [SerializeField, ConversationPopup(true, true)] private string conversationPath;

        public override string NarrationId { get { return conversationPath; } }

        public override void StartNarration()
        {
            DialogueManager.StartConversation(conversationPath);
        }

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (string.IsNullOrWhiteSpace(conversationPath))
                Debug.LogWarning($"No conversation Path set for {name}.");
#endif
        }
    }
}
