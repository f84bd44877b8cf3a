/*
 * Relays dialogue events to C# subscribers. MonoBehaviour listeners that receive Dialogue System
 * messages call the On... methods, and each method raises the matching event with this object as
 * sender. Nothing is raised when no handler is attached. Because it is a shared asset, components
 * referencing it can subscribe without knowing the listeners.
 */
using System;

using PixelCrushers.DialogueSystem;

using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Listeners
{
    // This inherits from ScriptableObject as a convenient way to use the Unity Inspector.
    // It does not store any data to be persisted.
    public class ConversationBroadcaster : ScriptableObject
    {
        public event EventHandler<Subtitle> ConversationLinePrepared;
        public event EventHandler<Subtitle> ConversationLineEnded;
        public event EventHandler<Response[]> ResponseMenuShowing;
        public event EventHandler ConversationStarted;
        public event EventHandler ConversationEnded;

        public void OnConversationLinePrepared(Subtitle subtitle)
        {
            ConversationLinePrepared?.Invoke(this, subtitle);
        }

        public void OnConversationLineEnd(Subtitle subtitle)
        {
            ConversationLineEnded?.Invoke(this, subtitle);
        }

        public void OnResponseMenuShowing(Response[] responses)
        {
            ResponseMenuShowing?.Invoke(this, responses);
        }

        /// <summary>
        /// Start and end events carry null instead of EventArgs, so handlers must not read the
        /// argument.
        /// </summary>
        public void OnConversationEnd()
        {
            ConversationEnded?.Invoke(this, null);
        }

        public void OnConversationStart()
        {
            ConversationStarted?.Invoke(this, null);
        }
    }
}
