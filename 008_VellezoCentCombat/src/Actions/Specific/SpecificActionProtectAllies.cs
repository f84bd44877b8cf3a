/*
 * Builds the outcome of protecting allies without any roll, so every call takes the same single
 * path. A basic result holding the performer and the fatigue cost is wired into a simple opening
 * wrapper, a basic message, the protect-allies applier and its result depictor. It uses the
 * ordinary ActionConsumer, a null post-apply output and a progress depictor for the performer
 * only.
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
    public class SpecificActionProtectAllies : ISpecificAction
    {
        private readonly ActionSupportProtectAllies support;
        private readonly IBasicSimpleMessageContainer messageContainer;

        public SpecificActionProtectAllies(ActionSupportProtectAllies support, IBasicSimpleMessageContainer messageContainer)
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

            var consumer = new ActionConsumer();
            var action = new OpeningMessageWrapperSimple(messageContainer);
            // BasicResult holds only the performer and fatigue cost. Unlike the rolled actions, no
            // expectations satisfaction is assigned to it here.
            var data = new BasicResult(support.Performer, fatigueCost);
            messageWrapper = new MessageWrapperBasic(messageContainer, data);
            applier = new OutcomeApplierProtectAllies(data, consumer);
            responseDepictor = new ResultDepictorProtectAllies(data);
            var postApplyOutput = new PostApplyOutputNull();

            // The progress depictor takes only the performer, because this outcome involves no
            // defender.
            depictor = new OutcomeDepictor(new ProgressDepictorPerformerOnly(support.Performer), responseDepictor);

            return new ActionOutcome(action, messageWrapper, applier, postApplyOutput, depictor);
        }
    }
}
