/*
 * Progress animation for an action against an opponent. The performer is highlighted as active and
 * the opponent as passive; the performer's roll plays on the performer, and the difficulty roll
 * plays as the opponent's own roll. Both signallers are taken from the fighters once, at
 * construction.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    using Vellezo.Cent.Combat.Actions.Outcome.Output;

    public class ProgressDepictorWithOpponent : IProgressDepictor
    {
        private DepictionSignaller performerDepiction;
        private DepictionSignaller opponentDepiction;

        public ProgressDepictorWithOpponent(IFighter performer, IFighter opponent)
        {
            this.performerDepiction = performer.DepictionSignaller;
            this.opponentDepiction = opponent.DepictionSignaller;
        }

        public void DepictHighlighting()
        {
            performerDepiction.StartHighlightingActive();
            opponentDepiction.StartHighlightingPassive();
        }

        public void ShowOpening(ActionOpeningOutput openingOutput)
        {
            // Only the performer shows the opening; the opponent receives no opening output.
            performerDepiction.ShowOpening(openingOutput);
        }

        public void DepictPerformerRoll()
        {
            performerDepiction.StartOwnRoll();
        }

        public void StopPerformerRoll()
        {
            performerDepiction.StopOwnRoll();
        }

        public void DepictDifficultyRoll()
        {
            opponentDepiction.StartOwnRoll();
        }

        public void StopDifficultyRoll()
        {
            opponentDepiction.StopOwnRoll();
        }

        public void DepictEndOfAction()
        {
            // Stops both highlights, matching the two that DepictHighlighting started.
            performerDepiction.StopHighlightingActive();
            opponentDepiction.StopHighlightingPassive();
        }
    }
}
