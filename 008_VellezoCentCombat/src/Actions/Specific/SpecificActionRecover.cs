/*
 * Builds the outcome of a recovery attempt along one of three paths. When the support reports the
 * recovery as sure, nothing is rolled: the stance recovered is the undisturbed amount and
 * readiness comes from the support. Otherwise one roll decides. A success recovers stance from a
 * separate CrdBased calculation and always leaves the performer not ready, while a failure records
 * only the roll and the fatigue cost. Every path uses ActionConsumer, a null post-apply output and
 * a depictor for the performer alone.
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
    public class SpecificActionRecover : ISpecificAction
    {
        private readonly ActionSupportRecover support;
        private readonly IRecoverMessageContainer messageContainer;

        public SpecificActionRecover(ActionSupportRecover support, IRecoverMessageContainer messageContainer)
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

            var consumer = new ActionConsumer();

            // On the sure path the opening wrapper has no modifiers and the success message has no
            // roll result, because nothing is rolled.
            if (support.IsSure())
            {
                messageWrapper = new OpeningMessageWrapperUndisturbable(messageContainer);

                var recoveredStance = support.UndisturbedRecoveredStance();
                var recoveryFatigueMalus = support.RecoveryFatigueMalus();
                // Only this path asks the support whether the performer is ready afterwards. The
                // rolled success below fixes readiness to false.
                var readyAfterAction = support.IsReady();
                var data = new RecoverSuccessful(performer, recoveredStance, recoveryFatigueMalus, fatigueCost, readyAfterAction);
                wrapped = new MessageWrapperRecoverSuccessful(messageContainer, data);
                applier = new OutcomeApplierRecoverSuccessful(data, consumer);
                responseDepictor = new ResultDepictorRecoverSuccessful(data);
            }
            else
            {
                var roller = support.MakeActionRoller();
                messageWrapper = new OpeningMessageWrapperUndisturbable(messageContainer, roller.Modifiers);

                var rollResult = roller.Roll();
                if (rollResult.IsSuccessful)
                {
                    // A rolled success draws its stance amount from CrdBasedRecoveredStance
                    // instead of the undisturbed amount, but it takes the fatigue malus from the
                    // same call as the sure path.
                    var recoveredStance = support.CrdBasedRecoveredStance();
                    var recoveryFatigueMalus = support.RecoveryFatigueMalus();
                    // A recovery that needed a roll never leaves the performer ready. IsReady is
                    // not consulted on this path.
                    var readyAfterAction = false;
                    var data = new RecoverSuccessful(performer, recoveredStance, recoveryFatigueMalus, fatigueCost, readyAfterAction);
                    wrapped = new MessageWrapperRecoverSuccessful(messageContainer, data, rollResult);
                    applier = new OutcomeApplierRecoverSuccessful(data, consumer);
                    responseDepictor = new ResultDepictorRecoverSuccessful(data);
                }
                else
                {
                    // The failed result has no stance, malus or readiness fields. Only the roll
                    // and the fatigue cost are recorded.
                    var data = new RecoverFailed(performer, rollResult, fatigueCost);

                    wrapped = new MessageWrapperRecoverFailed(messageContainer, data);
                    applier = new OutcomeApplierRecoverFailed(data, consumer);
                    responseDepictor = new ResultDepictorRecoverFailed(data);
                }
            }

            var postApplyOutput = new PostApplyOutputNull();

            depictor = new OutcomeDepictor(new ProgressDepictorPerformerOnly(performer), responseDepictor);

            // The opening wrapper and the wrapped message are passed separately, as in
            // prepare-attack.
            return new ActionOutcome(messageWrapper, wrapped, applier, postApplyOutput, depictor);
        }
    }
}
