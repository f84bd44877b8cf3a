/*
 * Builds the outcome of recouping focus without any roll, so the same path runs on every call. The
 * result holds the performer, the number of actions to spend and the fatigue cost. That result
 * feeds the message wrapper, applier and result depictor. ActionConsumerTotal is the consumer, no
 * post-apply output is produced, and the depictor shows the performer alone.
 */
using Vellezo.Cent.Combat.Actions.Outcome;
using Vellezo.Cent.Combat.Actions.Outcome.Appliers;
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Consequences;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Actions.Outcome.Depictors;
using Vellezo.Cent.Combat.Actions.Outcome.Output.Messages;
using Vellezo.Cent.Combat.Actions.Outcome.Output.Messages.Opening;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Messages.Containers;

namespace Vellezo.Cent.Combat.Actions.Specific
{
    internal class SpecificActionRecoupFocus : ISpecificAction
    {
        private readonly ActionSupportRecoupFocus support;
        private readonly IBasicSimpleMessageContainer messageContainer;

        public SpecificActionRecoupFocus(ActionSupportRecoupFocus support, IBasicSimpleMessageContainer messageContainer)
        {
            this.support = support;
            this.messageContainer = messageContainer;
        }

        public IActionOutcome Act()
        {
            var fatigueCost = support.GetFatigueCost();

            IMessageWrapper messageWrapper;
            IOutcomeApplier applier;
            IOutcomeDepictor depictor;
            IResultDepictor responseDepictor;

            // ActionConsumerTotal is used here, as in prepare-attack, whose result also carries an
            // actions-to-spend count.
            var consumer = new ActionConsumerTotal();
            var action = new OpeningMessageWrapperSimple(messageContainer);
            var actionsToSpend = support.GetActionsToSpend();
            // No expectations satisfaction is assigned to this result, unlike the rolled actions.
            var data =
                new RecoupFocusResult(support.Performer, actionsToSpend, fatigueCost);
            messageWrapper = new MessageWrapperRecoupFocus(messageContainer, data);
            applier = new OutcomeApplierRecoupFocus(data, consumer);
            responseDepictor = new ResultDepictorRecoupFocus(data);
            var postApplyOutput = new PostApplyOutputNull();

            depictor = new OutcomeDepictor(new ProgressDepictorPerformerOnly(support.Performer), responseDepictor);
            return new ActionOutcome(action, messageWrapper, applier, postApplyOutput, depictor);
        }
    }
}
