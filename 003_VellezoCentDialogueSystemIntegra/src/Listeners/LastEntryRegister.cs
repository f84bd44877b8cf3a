/*
 * Remembers the latest DialogueEntry passed to OnPrepareConversationLine, overwriting the previous
 * one; it is null until the first call.
 */
using PixelCrushers.DialogueSystem;

using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Listeners
{
    public class LastEntryRegister : MonoBehaviour
    {
        public DialogueEntry LastEntry { get; private set; }

        public void OnPrepareConversationLine(DialogueEntry entry)
        {
            LastEntry = entry;
        }
    }
}
