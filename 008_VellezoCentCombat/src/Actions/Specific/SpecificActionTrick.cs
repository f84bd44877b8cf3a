/*
 * Builds the outcome of a trick attack decided by one roll. A success records stance recovered
 * plus two stance damage values, a base one and an intellect-based one, and sets expectations for
 * both attacker and target. A failure costs the attacker stance scaled by a loss divisor and is
 * stored as a generic AttackFailed. Like the strike, it composes a consequences log for the
 * defender after applying and depicts both actors.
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
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Specific
{
    public class SpecificActionTrick : ISpecificAction
    {
        private readonly ActionSupportTrick support;
        private readonly ITrickMessageContainer messageContainer;

        public SpecificActionTrick(ActionSupportTrick support, ITrickMessageContainer messageContainer)
        {
            this.support = support;
            this.messageContainer = messageContainer;
        }

        public IActionOutcome Act()
        {
            var fatigueCost = support.GetFatigueCost();
            var actors = support.Actors;

            IMessageWrapper messageWrapper;
            IOutcomeApplier applier;
            IOutcomeDepictor depictor;
            IResultDepictor responseDepictor;

            var consumer = new ActionConsumer();
            var roller = support.MakeActionRoller();
            // The opening wrapper gets only the roller's modifiers. Unlike the strike, no loss
            // divisor is set on it.
            var action = new OpeningMessageWrapperFailable(messageContainer, roller.Modifiers);

            var rollResult = roller.Roll();
            if (rollResult.IsSuccessful)
            {
                var stanceRecovered = support.StanceRecovered();
                var baseStanceDamage = support.BaseStanceDamage();
                var intellectStanceDamage = support.IntellectStanceDamage();

                var data = new TrickSuccessful(actors, rollResult, stanceRecovered,
                    baseStanceDamage, intellectStanceDamage, fatigueCost);
                // A success sets expectations for both attacker and target, while a failure sets
                // only the performer's value.
                data.ExpectationsSatisfaction = support.SuccessfulExpectationsSatisfaction();
                data.ExpectationsSatisfactionTarget = support.SuccessfulExpectationsSatisfactionTarget();
                messageWrapper = new MessageWrapperTrickSuccessful(messageContainer, data);
                applier = new OutcomeApplierTrickSuccessful(data, consumer);
                responseDepictor = new ResultDepictorTrickSuccessful(data);
            }
            else
            {
                // The loss divisor is computed only when the roll fails, from the same roller that
                // rolled. Its Divisor then sets the size of the stance loss.
                var lossDiv = support.FailedStanceLossDivisor(roller);
                var stanceLoss = support.FailedStanceLoss(lossDiv.Divisor);
                var stanceLossData = new AttackerStanceLoss(lossDiv, stanceLoss);

                // A failure is stored as AttackFailed rather than a trick-specific type, while its
                // message wrapper, applier and depictor are still trick-specific.
                var data = new AttackFailed(actors, rollResult, stanceLossData, fatigueCost);
                data.ExpectationsSatisfaction =  support.PerformedExpectationsSatisfaction();
                messageWrapper = new MessageWrapperTrickFailed(messageContainer, data);
                applier = new OutcomeApplierTrickFailed(data, consumer);
                responseDepictor = new ResultDepictorTrickFailed(data);
            }

            var postApplyOutput = new PostApplyOutputAttack(actors.Defender, new ConsequencesLogComposer(messageContainer));

            depictor = new OutcomeDepictor(new ProgressDepictorWithOpponent(actors.Attacker, actors.Defender), responseDepictor);

            return new ActionOutcome(action, messageWrapper, applier, postApplyOutput, depictor);
        }
    }
}
