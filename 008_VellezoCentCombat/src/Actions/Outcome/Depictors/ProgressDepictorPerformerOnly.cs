/*
 * Progress animation for an action with no opponent: every step, including the difficulty roll,
 * plays on the performer's own depiction signaller. The signaller is read from the fighter once in
 * the constructor and reused for every later call.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    using Vellezo.Cent.Combat.Actions.Outcome.Output;

    public class ProgressDepictorPerformerOnly : IProgressDepictor
    {
        private readonly DepictionSignaller performerDepiction;

        public ProgressDepictorPerformerOnly(IFighter performer)
        {
            this.performerDepiction = performer.DepictionSignaller;
        }

        public void DepictHighlighting()
        {
            performerDepiction.StartHighlightingActive();
        }

        public void ShowOpening(ActionOpeningOutput openingOutput)
        {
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

        /// <summary>
        /// With no opponent to roll against, the difficulty roll is shown as a separate roll on the
        /// performer rather than as anyone's own roll.
        /// </summary>
        public void DepictDifficultyRoll()
        {
            performerDepiction.StartDifficultyRoll();
        }

        public void StopDifficultyRoll()
        {
            performerDepiction.StopDifficultyRoll();
        }

        public void DepictEndOfAction()
        {
            performerDepiction.StopHighlightingActive();
        }
    }
}
