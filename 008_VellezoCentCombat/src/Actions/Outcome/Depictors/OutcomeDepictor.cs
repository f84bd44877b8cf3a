/*
 * Combines one progress depictor and one result depictor into a single IOutcomeDepictor. Every
 * call except DepictResult is forwarded to the progress depictor, and DepictResult goes to the
 * result depictor. The pair passed in decides whether an opponent is animated and which reaction
 * plays, so this class holds no action-specific code. With the progress depictors in this
 * document, DepictEndOfAction turns off the highlighting that DepictHighlighting turned on.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Actions.Outcome.Output;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    using Vellezo.Cent.Combat.Actions.Outcome.Output;

    public class OutcomeDepictor : IOutcomeDepictor
    {
        private IProgressDepictor progressDepictor;
        private IResultDepictor resultDepictor;

        public OutcomeDepictor(
            IProgressDepictor progressDepictor,
            IResultDepictor resultDepictor
        )
        {
            this.progressDepictor = progressDepictor;
            this.resultDepictor = resultDepictor;
        }

        public void DepictHighlighting()
        {
            progressDepictor.DepictHighlighting();
        }

        public void ShowOpening(ActionOpeningOutput openingOutput)
        {
            progressDepictor.ShowOpening(openingOutput);
        }

        public void DepictPerformerRoll()
        {
            progressDepictor.DepictPerformerRoll();
        }

        public void StopPerformerRoll()
        {
            progressDepictor.StopPerformerRoll();
        }

        public void DepictDifficultyRoll()
        {
            progressDepictor.DepictDifficultyRoll();
        }

        public void StopDifficultyRoll()
        {
            progressDepictor.StopDifficultyRoll();
        }

        /// <summary>
        /// This is the only member that uses resultDepictor. Passing a ResultDepictorNull makes
        /// this step do nothing.
        /// </summary>
        public void DepictResult()
        {
            resultDepictor.DepictResult();
        }

        public void DepictEndOfAction()
        {
            progressDepictor.DepictEndOfAction();
        }
    }
}
