/*
 * Builds the outcome of a defensive focus, a performer-only action with no roll. The support
 * object supplies the fatigue cost and the number of actions to spend, and these go with the
 * performer into one DefensiveFocusResult. Its ExpectationsSatisfaction is set after construction,
 * and the record then feeds the message wrapper, the applier and the result depictor. Nothing is
 * output after applying, and progress is shown for the performer alone.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Actions.Outcome;
using Vellezo.Cent.Combat.Actions.Outcome.Appliers;
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Consequences;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Actions.Outcome.Depictors;
using Vellezo.Cent.Combat.Actions.Outcome.Output.Messages;
using Vellezo.Cent.Combat.Actions.Outcome.Output.Messages.Opening;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.Actions.Support;

namespace Vellezo.Cent.Combat.Actions.Specific
{
    public class SpecificActionDefensiveFocus : ISpecificAction
    {
        private readonly ActionSupportDefensiveFocus support;
        private readonly IBasicSimpleMessageContainer messageContainer;

        public SpecificActionDefensiveFocus(ActionSupportDefensiveFocus support, IBasicSimpleMessageContainer messageContainer)
        {
            this.support = support;
            this.messageContainer = messageContainer;
        }

        public IActionOutcome Act()
        {
            int fatigueCost = support.GetFatigueCost();

            IMessageWrapper messageWrapper;
            IOutcomeApplier applier;
            IOutcomeDepictor outcomeDepictor;
            IResultDepictor resultDepictor;
            // This is ActionConsumerTotal, as in the continue action, rather than the
            // ActionConsumer the attack actions use.
            IActionConsumer actionConsumer = new ActionConsumerTotal();

            var openingMessageWrapper = new OpeningMessageWrapperSimple(messageContainer);

            // The count taken here is stored in the result record, and the applier gets it only
            // through that record, never from support.
            int actionsToSpend = support.GetActionsToSpend();

            var focusResult = new DefensiveFocusResult(support.Performer, actionsToSpend, fatigueCost);
            focusResult.ExpectationsSatisfaction = support.PerformedExpectationsSatisfaction();

            messageWrapper = new MessageWrapperDefensiveFocus(messageContainer, focusResult);
            applier = new OutcomeApplierDefensiveFocus(focusResult, actionConsumer);
            resultDepictor = new ResultDepictorDefensiveFocus(focusResult);

            // There is no post-apply output, since there is no defender to report consequences
            // for.
            var postApplyOutput = new PostApplyOutputNull();

            outcomeDepictor = new OutcomeDepictor(new ProgressDepictorPerformerOnly(support.Performer), resultDepictor);

            return new ActionOutcome(openingMessageWrapper, messageWrapper, applier, postApplyOutput, outcomeDepictor);
        }
    }
}
