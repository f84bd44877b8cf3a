/*
 * Same stage methods as IOutcomeDepictor minus DepictResult: opening output, highlighting, start
 * and stop pairs for performer and difficulty rolls, and end of action.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Output;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public interface IProgressDepictor
    {
        void ShowOpening(ActionOpeningOutput openingOutput);
        void DepictHighlighting();
        void DepictPerformerRoll();
        void StopPerformerRoll();
        void DepictDifficultyRoll();
        void StopDifficultyRoll();
        void DepictEndOfAction();
    }
}
