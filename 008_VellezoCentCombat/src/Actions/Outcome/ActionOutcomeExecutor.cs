/*
 * Runs one action outcome at a time through the depiction coordinator. Execute stores the outcome,
 * subscribes to the coordinator's two events and starts the depiction. When the outcome has been
 * shown, it applies the outcome and starts the end-of-action depiction with the post-apply output.
 * When the depiction completes, it disposes that output, clears the slot and raises
 * ExecutionFinished.
 */
using System;
using Vellezo.Cent.Combat.UI.Coordinators;

namespace Vellezo.Cent.Combat.Actions.Outcome
{
    public class ActionOutcomeExecutor
    {
        public event EventHandler ExecutionFinished;

        private IDepictionTextCoordinator depictionTextCoordinator;

        /// <summary>
        /// Non-null while an outcome is being depicted; it is also the busy flag that Execute
        /// checks.
        /// </summary>
        private IActionOutcome currentActionOutcome;

        public ActionOutcomeExecutor(IDepictionTextCoordinator depictionTextCoordinator)
        {
            this.depictionTextCoordinator = depictionTextCoordinator;
        }

        public void Execute(IActionOutcome outcome)
        {
            if (currentActionOutcome != null)
            {
                throw new InvalidOperationException("Execute method was called while another action was still being processed");
            }
            currentActionOutcome = outcome;
            // The outcome is applied only after this event fires, so state changes land between
            // the main depiction and the end-of-action depiction.
            depictionTextCoordinator.RepresentationOutcomeShown += DepictionTextCoordinator_RepresentationOutcomeShown;
            depictionTextCoordinator.RepresentationCompleted += DepictionTextCoordinator_RepresentationCompleted;
            depictionTextCoordinator.CoordinateActionRepresentation(currentActionOutcome.FullOutput, currentActionOutcome.Depictor);
        }

        private void DepictionTextCoordinator_RepresentationOutcomeShown(object sender, EventArgs e)
        {
            // Each handler detaches itself, so the next Execute, which subscribes again, does not
            // receive duplicate calls.
            depictionTextCoordinator.RepresentationOutcomeShown -= DepictionTextCoordinator_RepresentationOutcomeShown;
            currentActionOutcome.Apply();
            depictionTextCoordinator.CoordinateEndOfAction(currentActionOutcome.PostApplyOutput, currentActionOutcome.Depictor);
        }

        private void DepictionTextCoordinator_RepresentationCompleted(object sender, EventArgs e)
        {
            depictionTextCoordinator.RepresentationCompleted -= DepictionTextCoordinator_RepresentationCompleted;
            currentActionOutcome.PostApplyOutput.Dispose();
            // Cleared before ExecutionFinished is raised, so a listener may call Execute again
            // from inside that event without hitting the busy check.
            currentActionOutcome = null;
            if (ExecutionFinished != null)
            {
                ExecutionFinished(this, null);
            }
        }
    }
}
