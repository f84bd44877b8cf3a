/*
 * Relays the sibling IGameContext's Resumed event as its own ContextResumed event, raised with
 * itself as the sender.
 */
using Vellezo.Cent.Common.Commands;
using System;

namespace Vellezo.Cent.Common.Management
{
    [UnityEngine.RequireComponent(typeof(IGameContext))]
    public class GameContextDetector : UnityEngine.MonoBehaviour
    {
        public event EventHandler ContextResumed;

        private IGameContext gameContext;

        private void Awake()
        {
            gameContext = GetComponent<IGameContext>();
            gameContext.Resumed += GameContext_Resumed;
        }

        private void GameContext_Resumed(object sender, EventArgs e)
        {
            if (ContextResumed != null)
            {
                // Null is passed as the EventArgs, so handlers must not read e.
                ContextResumed(this, null);
            }
        }
    }
}
