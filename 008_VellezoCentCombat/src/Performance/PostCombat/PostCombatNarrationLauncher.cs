/*
 * Starts the end-of-combat narration when a processed post-combat event does not report game over.
 * The game-over case is left to PostCombatGameOverLauncher.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    public class PostCombatNarrationLauncher
    {
        public PostCombatProcess postCombatProcess;
        public NarrationAbstract endCombatNarration;

        public PostCombatNarrationLauncher(PostCombatProcess postCombatProcess, NarrationAbstract endCombatNarration)
        {
            this.postCombatProcess = postCombatProcess;
            this.endCombatNarration = endCombatNarration;
            this.postCombatProcess.Processed += PostCombatProcess_Processed;
        }

        private void PostCombatProcess_Processed(object sender, PostCombatProcessedEventArgs e)
        {
            if (!e.IsGameOver)
            {
                endCombatNarration.StartNarration();
            }
        }
    }
}
