/*
 * Builds the outcome of preparing an attack, whose result records how many actions the performer
 * spends. If the support reports the performer undisturbed, the preparation succeeds without a
 * roller, and the messages carry no roll. Otherwise one roll decides between success and failure,
 * and the opening wrapper and result message include the roller's modifiers and roll result. Every
 * branch uses ActionConsumerTotal and a null post-apply output, and the depictor shows the
 * performer alone.
 */
using Vellezo.Cent.Combat.Actions.Outcome;
using Vellezo.Cent.Combat.Actions.Outcome.Appliers;
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Consequences;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Actions.Outcome.Depictors;
using Vellezo.Cent.Combat.Actions.Outcome.Output.Messages;
using Vellezo.Cent.Combat.Actions.Outcome.Output.Messages.Opening;
using Vellezo.Cent.Combat.Actions.Rollers;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Specific
{
    public class SpecificActionPrepareAttack : ISpecificAction
    {
        private readonly ActionSupportPrepareAttack support;
        private readonly IUndisturbableMessageContainer messageContainer;

        public SpecificActionPrepareAttack(ActionSupportPrepareAttack support,
            IUndisturbableMessageContainer messageContainer)
        {
            this.support = support;
            this.messageContainer = messageContainer;
        }

        public IActionOutcome Act()
        {
            var fatigueCost = support.GetFatigueCost();
            var performer = support.Performer;

            IOpeningMessageWrapper messageWrapper;
            IMessageWrapper wrapped;
            IOutcomeApplier applier;
            IOutcomeDepictor depictor;
            IResultDepictor responseDepictor;

            // Here the consumer is ActionConsumerTotal rather than the plain ActionConsumer used
            // by intimidate, and all three appliers below share it.
            var consumer = new ActionConsumerTotal();

            var actionsToSpend = support.GetActionsToSpend();
            // The result data is built once, before branching. Actions to spend, fatigue cost and
            // expectations satisfaction are therefore identical whether the preparation is
            // undisturbed, succeeds or fails.
            var data = new PrepareAttackResult(performer, actionsToSpend, fatigueCost);
            data.ExpectationsSatisfaction = support.PerformedExpectationsSatisfaction();

            // On the undisturbed path nothing is rolled. The opening wrapper is built without
            // modifiers and the success message without a roll result.
            if (support.IsUndisturbed())
            {
                messageWrapper = new OpeningMessageWrapperUndisturbable(messageContainer);
                wrapped = new MessageWrapperPrepareAttackSuccessful(messageContainer, data);
                applier = new OutcomeApplierPrepareAttackSuccessful(data, consumer);
                responseDepictor = new ResultDepictorPrepareAttackSuccessful(data);
            }
            else
            {
                var roller = support.MakeActionRoller();
                messageWrapper = new OpeningMessageWrapperUndisturbable(messageContainer, roller.Modifiers);

                var rollResult = roller.Roll();
                if (rollResult.IsSuccessful)
                {
                    // This success message gets the roll result, unlike the undisturbed success
                    // above, although the applier and depictor are the same types.
                    wrapped = new MessageWrapperPrepareAttackSuccessful(messageContainer, data, rollResult);
                    applier = new OutcomeApplierPrepareAttackSuccessful(data, consumer);
                    responseDepictor = new ResultDepictorPrepareAttackSuccessful(data);
                }
                else
                {
                    wrapped = new MessageWrapperPrepareAttackFailed(messageContainer, data, rollResult);
                    applier = new OutcomeApplierPrepareAttackFailed(data, consumer);
                    responseDepictor = new ResultDepictorPrepareAttackFailed(data);
                }
            }

            var postApplyOutput = new PostApplyOutputNull();

            depictor = new OutcomeDepictor(new ProgressDepictorPerformerOnly(performer), responseDepictor);

            // This ActionOutcome constructor takes the opening wrapper, typed as
            // IOpeningMessageWrapper, and the wrapped result message as separate arguments.
            return new ActionOutcome(messageWrapper, wrapped, applier, postApplyOutput, depictor);
        }
    }
}
