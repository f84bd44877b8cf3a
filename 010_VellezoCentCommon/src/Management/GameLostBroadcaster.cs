/*
 * Shared asset through which any caller of OnGameLost notifies every GameLost subscriber, with
 * null arguments.
 */
using Vellezo.Cent.Common.UI;
using System;
using UnityEngine;

namespace Vellezo.Cent.Common.Management
{
    public class GameLostBroadcaster : ScriptableObject
    {
        public event EventHandler GameLost;

        public void OnGameLost()
        {
            GameLost?.Invoke(this, null);
        }
    }
}
