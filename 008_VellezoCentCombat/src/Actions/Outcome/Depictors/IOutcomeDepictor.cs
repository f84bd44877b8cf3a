/*
 * Methods follow the stages of depicting an action: opening output, highlighting, start and stop
 * pairs for the performer and difficulty rolls, result, and end; together they match
 * IProgressDepictor plus IResultDepictor without inheriting either.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Output;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public interface IOutcomeDepictor
    {
        void ShowOpening(ActionOpeningOutput openingOutput);
        void DepictHighlighting();
        void DepictPerformerRoll();
        void StopPerformerRoll();
        void DepictDifficultyRoll();
        void StopDifficultyRoll();
        void DepictResult();
        void DepictEndOfAction();
    }
}
