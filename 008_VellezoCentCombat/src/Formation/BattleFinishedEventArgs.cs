/*
 * Event data for a finished battle that carries only whether it ended the game, a flag fixed at
 * construction.
 */
using System;

namespace Vellezo.Cent.Combat.Formation
{
    public class BattleFinishedEventArgs : EventArgs
    {
        public BattleFinishedEventArgs(bool isGameOver)
        {
            IsGameOver = isGameOver;
        }

        public bool IsGameOver { get; private set; }
    }
}
