/*
 * Listens to the post-combat process from construction onward and broadcasts a lost game only when
 * a processed event reports game over. PostCombatNarrationLauncher reacts to the opposite case of
 * the same flag.
 */
using Vellezo.Cent.Common.Management;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    public class PostCombatGameOverLauncher
    {
        private PostCombatProcess postCombatProcess;
        private GameLostBroadcaster gameOverBroadCaster;

        public PostCombatGameOverLauncher(PostCombatProcess postCombatProcess, GameLostBroadcaster gameOverBroadCaster)
        {
            this.postCombatProcess = postCombatProcess;
            this.gameOverBroadCaster = gameOverBroadCaster;
            this.postCombatProcess.Processed += PostCombatProcess_Processed;
        }

        private void PostCombatProcess_Processed(object sender, PostCombatProcessedEventArgs e)
        {
            if (e.IsGameOver)
            {
                gameOverBroadCaster.OnGameLost();
            }
        }
    }
}
