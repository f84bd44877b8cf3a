/*
 * Event data for PostCombatProcess.Processed, carrying the game-over flag returned by the knockout
 * step.
 */
using System;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    public class PostCombatProcessedEventArgs : EventArgs
    {
        public bool IsGameOver { get; private set; }

        public PostCombatProcessedEventArgs(bool isGameOver)
        {
            IsGameOver = isGameOver;
        }
    }
}
