using Vellezo.Cent.Common.Collections;
using Vellezo.Cent.Common.Management;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Management
{
    /// <summary>
    /// Watches over the sequence of game contexts registered by any number of <see cref="GameContext"/> instances living in the scene. Acts accordingly, notably when a dialogue starts.
    /// </summary>
    public class GameContextOverseer : ScriptableObject
    {
        [SerializeField]
        private GameLostBroadcaster gameOverBroadcaster;

        [System.NonSerialized]
        private IGameContext currentContext;
        [System.NonSerialized]
        private PiledList<IGameContext> supersededContexts;
        [System.NonSerialized]
        private bool isDialogueInitialized;
        /// <summary>
        /// We need this because a dialogue with 0 dialogue nodes will provoke <see cref="OnConversationStart"/> while the game has landed directly on dialogue entry and doesn't have to launch the conversation
        /// </summary>
        [System.NonSerialized]
        private bool isInConversation;

        /// <summary>
        /// Keeps a stack of contexts: the newest registration is current and active, and older ones
        /// are stopped and stored until it goes away.
        /// </summary>
        public void RegisterContext(IGameContext context)
        {
            // The conversation hook is attached once, on first registration, rather than in
            // OnEnable.
            if (isDialogueInitialized == false)
            {
                isDialogueInitialized = true;
                DialogueManager.instance.conversationStarted += Dialogue_ConversationStarted;
            }

            currentContext.Stop();
            // Default values are not pushed, so the pile holds only real superseded contexts.
            supersededContexts.PushIfNotDefault(currentContext);

            currentContext = context;
        }

        public void UnregisterContext(IGameContext contextToUnregister)
        {
            // An unregistered context that is not current is only removed from the pile, and
            // nothing is resumed.
            if (currentContext == contextToUnregister) // reference equality
            {
                // Falls back to the previous context, or to the null context seeded in OnEnable
                // when the pile is empty.
                currentContext = supersededContexts.PopOrDefault();

                if (isInConversation == false) // if we unregister the current context in the course of a conversation, is has been superseded with the null game context -> do not resume it then
                {
                    currentContext.Resume();
                }
            }
            else
            {
                supersededContexts.Remove(contextToUnregister);
            }
        }

        /// <summary>
        /// When a DialogueRunner ends - anything in current game context bears to be re-acivated
        /// </summary>
        public void RegisterConversationEnd()
        {
            // Cleared before Resume, so a context unregistered later is resumed normally again.
            isInConversation = false;
            currentContext.Resume();
        }


        #region mono
        void OnEnable()
        { 
            // do this not in the constructor but in OnEnable : constructor is called 2 times in the editor for ScriptableObject
            supersededContexts = new PiledList<IGameContext>(new GameContextNull());
            // Pops the seeded null context, so currentContext is never null and RegisterContext
            // can call Stop on it directly.
            currentContext = supersededContexts.PopOrDefault(); // force the initial state

            gameOverBroadcaster.GameLost += GameOverBroadcaster_GameLost;
        }

        void OnDisable()
        {
            // Unsubscribes only when subscribed and the manager still exists; at teardown it may
            // already be gone.
            if (isDialogueInitialized && DialogueManager.hasInstance)
            {
                DialogueManager.instance.conversationStarted -= Dialogue_ConversationStarted;
            }
        }
        #endregion

        private void GameOverBroadcaster_GameLost(object sender, System.EventArgs e)
        {
            // A lost game ends the conversation state, so later unregistrations resume their
            // fallback context.
            isInConversation = false;
        }

        private void Dialogue_ConversationStarted(Transform t)
        {
            isInConversation = true;
            StopContext();
        }

        private void StopContext() => currentContext?.Stop();
    }
}
