using Vellezo.Cent.Common.Management;

namespace Vellezo.Cent.Combat.Formation.PostBattle
{
    //Responsible for launching a game over after battle if the player has lost.
    public class PostBattleGameOverLauncher
    {
        private GameLostBroadcaster gameOverBroadCaster;
     
        /// <summary>
        /// Subscribes for the battle's whole lifetime; the handler is never removed, so it lives as
        /// long as the battle keeps it.
        /// </summary>
        public PostBattleGameOverLauncher(Battle battle, GameLostBroadcaster gameOverBroadCaster)
        {
            this.gameOverBroadCaster = gameOverBroadCaster;
            battle.BattleFinished += Battle_BattleFinished;
        }

        private void Battle_BattleFinished(object sender, BattleFinishedEventArgs e)
        {
            //Just launch, no narration.
            if (e.IsGameOver)
            {
                // Only fires on a game over; a won battle is left to the narration launcher.
                gameOverBroadCaster.OnGameLost();
            }
        }
    }
}
