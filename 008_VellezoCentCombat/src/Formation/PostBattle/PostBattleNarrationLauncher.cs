/*
 * Starts the end-of-battle narration when the battle time reports a finish that is not a game
 * over.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Combat.Formation.PostBattle
{
    //Responsible for launching the narration sequence when a battle is won.
    public class PostBattleNarrationLauncher
    {
        private IBattleTime battleTime;
        private NarrationAbstract endBattleNarration;

        public PostBattleNarrationLauncher(IBattleTime battleTime, NarrationAbstract endBattleNarration)
        {
            this.battleTime = battleTime;
            this.endBattleNarration = endBattleNarration;
            // The subscription is made here and never removed by this class, so the launcher
            // reacts to every BattleFinished raised by this battle time.
            this.battleTime.BattleFinished += BattleTime_BattleFinished;
        }

        private void BattleTime_BattleFinished(object sender, BattleFinishedEventArgs e)
        {
            if (!e.IsGameOver)
            {
                endBattleNarration.StartNarration();
            }
        }
    }
}
