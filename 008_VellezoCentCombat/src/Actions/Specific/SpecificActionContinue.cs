/*
 * Builds the outcome of a continue action, which involves no roll and no opponent. Every stage
 * except the opening message and the progress display is a null object. The opening message hides
 * its quick-message title, the null applier still receives the performer with an
 * ActionConsumerTotal, and the depictor shows the performer alone.
 */
using Vellezo.Cent.Combat.Actions.Outcome;
using Vellezo.Cent.Combat.Actions.Outcome.Appliers;
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Consequences;
using Vellezo.Cent.Combat.Actions.Outcome.Depictors;
using Vellezo.Cent.Combat.Actions.Outcome.Output.Messages;
using Vellezo.Cent.Combat.Actions.Outcome.Output.Messages.Opening;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Messages.Containers;

namespace Vellezo.Cent.Combat.Actions.Specific
{
    public class SpecificActionContinue : ISpecificAction
    {
        private readonly IFighter performer;
        private readonly IBasicSimpleMessageContainer messageContainer;

        public SpecificActionContinue(IFighter performer, IBasicSimpleMessageContainer messageContainer)
        {
            this.performer = performer;
            this.messageContainer = messageContainer;
        }

        public IActionOutcome Act()
        {
            IMessageWrapper messageWrapper;
            IOutcomeApplier applier;
            IResultDepictor resultDepictor;
            IActionConsumer actionConsumer = new ActionConsumerTotal();

            var openingMessage = new OpeningMessageWrapperSimple(messageContainer);
            // The flag is set on the wrapper's Output right after creation, before the wrapper is
            // handed to ActionOutcome.
            openingMessage.Output.HideQuickMessageTitle = true;

            messageWrapper = new MessageWrapperNull();
            // The null applier is the only stage here that is given the performer and the action
            // consumer.
            applier = new OutcomeApplierNull(performer, actionConsumer);
            resultDepictor = new ResultDepictorNull();

            var postApplyOutput = new PostApplyOutputNull();

            IOutcomeDepictor outcomeDepictor = new OutcomeDepictor(new ProgressDepictorPerformerOnly(performer), resultDepictor);

            return new ActionOutcome(openingMessage, messageWrapper, applier, postApplyOutput, outcomeDepictor);
        }
    }
}
