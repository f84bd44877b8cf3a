/*
 * Resets the camp's per-turn flags when a turn passes: the happening-launched marker and the
 * player's fun use for the turn. TurnPassage calls ApplyTurnPassage after the turn counter has
 * advanced.
 */
using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Trading.Misc;


namespace Vellezo.Cent.Camp.Turns
{
    public class TurnCampModification
    {
        FunTracker funTracker;
        HappeningTurn happeningTurn;

        public TurnCampModification(HappeningTurn happeningTurn, FunTracker funTracker)
        {
            this.happeningTurn = happeningTurn;
            this.funTracker = funTracker;
        }


        public void ApplyTurnPassage()
        {
            ResetHappeningLaunchedTurn();
            ResetFunPlayerTurn();
        }

        private void ResetHappeningLaunchedTurn()
        {
            happeningTurn.IsTurnHappeningLaunched = false;
        }

        private void ResetFunPlayerTurn()
        {
            funTracker.HasUsedTurnPlayer = false;
        }
    }
}
