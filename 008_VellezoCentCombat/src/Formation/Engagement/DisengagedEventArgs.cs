namespace Vellezo.Cent.Combat.Formation.Engagement
{
    using System;

    /// <summary>
    /// Even arguments for when the player's battalion is disengaged.
    /// </summary>
    public class DisengagedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DisengagedEventArgs"/> class.
        /// </summary>
        /// <param name="isBattleEnd">Is this the craven disengagement type causing the end of the battle.</param>
        /// <param name="isGameOver">Is this the end of battle disengagmenet causing game over instead of going back to the strategic map.</param>
        public DisengagedEventArgs(bool isBattleEnd, bool isGameOver)
        {
            // Set only here; the private setters keep the event data fixed once raised.
            this.IsBattleEnd = isBattleEnd;
            this.IsGameOver = isGameOver;
        }

        /// <summary>
        /// Gets a value indicating whether this is the craven disengagement type causing the end of the battle.
        /// </summary>
        public bool IsBattleEnd { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this is the end of battle disengagmenet causing game over instead of going back to the strategic map.
        /// </summary>
        public bool IsGameOver { get; private set; }
    }
}
