/*
 * Bundles, for one resolved action, the display texts, the step that changes game state and the
 * depictor that shows it. The constructor reads the opening output and the phase outputs from the
 * two wrappers once. It keeps only the combined ActionFullOutput and does not store the wrappers.
 * Apply hands off to the applier, so game state changes only when a caller invokes it.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers;
using Vellezo.Cent.Combat.Actions.Outcome.Consequences;
using Vellezo.Cent.Combat.Actions.Outcome.Depictors;
using Vellezo.Cent.Combat.Actions.Outcome.Output;
using Vellezo.Cent.Combat.Actions.Outcome.Output.Messages;
using Vellezo.Cent.Combat.Actions.Outcome.Output.Messages.Opening;

namespace Vellezo.Cent.Combat.Actions.Outcome
{
    public class ActionOutcome : IActionOutcome
    {
        private IOutcomeApplier applier;
        private IPostApplyOutput postApplyOutput;
        private IOutcomeDepictor depictor;
        private ActionFullOutput fullOutput;

        public ActionOutcome(IOpeningMessageWrapper openingMessageWrapper, IMessageWrapper messageWrapper, IOutcomeApplier applier, IPostApplyOutput postApplyOutput, IOutcomeDepictor depictor)
        {
            this.applier = applier;
            this.postApplyOutput = postApplyOutput;
            this.depictor = depictor;
            // The phases are read here once, so the message wrapper must have built its phase list
            // before this constructor runs.
            this.fullOutput = new ActionFullOutput(openingMessageWrapper.Output, messageWrapper.PhasesOutput);
        }

        public ActionFullOutput FullOutput
        {
            get
            {
                return fullOutput;
            }
        }

        public IOutcomeDepictor Depictor
        {
            get
            {
                return depictor;
            }
        }

        public IPostApplyOutput PostApplyOutput
        {
            get
            {
                return postApplyOutput;
            }
        }

        public void Apply()
        {
            applier.Apply();
        }


    }
}
