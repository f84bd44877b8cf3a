/*
 * Moves to the game-over scene when the assigned broadcaster raises GameLost. The handler is
 * attached in Awake and detached in OnDestroy, so both serialized references must be assigned
 * before the object wakes.
 */
using Vellezo.Cent.Common.Management;
using System;
using UnityEngine;

namespace Vellezo.Cent.GameOver
{
    public class GameOverHandler : MonoBehaviour
    {
        [SerializeField] private GameLostBroadcaster gameOverBroadcaster;
        [SerializeField] private SceneChanger toGameOver;

        private void Awake()
        {
            // Pairing Awake with OnDestroy keeps the handler listening while the component is
            // disabled, until the object is destroyed.
            gameOverBroadcaster.GameLost += GameOverBroadcaster_GameLost;
        }

        private void OnDestroy()
        {
            gameOverBroadcaster.GameLost -= GameOverBroadcaster_GameLost;
        }

        private void GameOverBroadcaster_GameLost(object sender, EventArgs e)
        {
            toGameOver.GoToDestinationScene();
        }

        void OnValidate()
        {
        }
    }
}
