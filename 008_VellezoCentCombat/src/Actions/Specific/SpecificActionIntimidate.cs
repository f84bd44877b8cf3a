/*
 * Builds the outcome of an intimidation attempt, where one roll picks between a success result and
 * a failure result. A success carries an intimidated penalty and a duration, and a failure carries
 * a morale loss. Both branches take the fatigue cost and the performed expectations satisfaction
 * from the support object. Each branch pairs its result data with a matching message wrapper,
 * applier and result depictor. The ActionOutcome bundles the opening wrapper, that message, the
 * applier, a null post-apply output and a depictor showing both attacker and defender.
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
    public class SpecificActionIntimidate : ISpecificAction
    {
        private readonly ActionSupportIntimidate support;
        private readonly IIntimidateMessageContainer messageContainer;

        public SpecificActionIntimidate(ActionSupportIntimidate support, IIntimidateMessageContainer messageContainer)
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
            // The opening wrapper gets the modifiers of the same roller that makes the roll below,
            // so the opening text and the roll share one set of modifiers.
            var action = new OpeningMessageWrapperFailable(messageContainer, roller.Modifiers);
                
             // Exactly one roll is made, and IsSuccessful alone picks the branch. The roll result
             // is stored in whichever data object is built.
             var rollResult = roller.Roll();
            if (rollResult.IsSuccessful)
            {
                var intimidatedPenalty = support.GetIntimidatedPenalty();
                var duration = support.GetDuration();
                var data = new IntimidateSuccessful(actors, rollResult, intimidatedPenalty, duration, fatigueCost);
                // Expectations satisfaction is set through a property after construction, so it
                // must come after the data object is created. Both branches use the performed
                // variant, whatever the roll.
                data.ExpectationsSatisfaction = support.PerformedExpectationsSatisfaction();

                messageWrapper = new MessageWrapperIntimidateSuccessful(messageContainer, data);
                applier = new OutcomeApplierIntimidateSuccessful(data, consumer);
                responseDepictor = new ResultDepictorIntimidateSuccessful(data);
            }
            else
            {
                var failureMoraleLoss = support.GetFailureMoraleLoss();
                var data = new IntimidateFailed(actors, rollResult, failureMoraleLoss, fatigueCost);
                data.ExpectationsSatisfaction = support.PerformedExpectationsSatisfaction();

                messageWrapper = new MessageWrapperIntimidateFailed(messageContainer, data);
                applier = new OutcomeApplierIntimidateFailed(data, consumer);
                responseDepictor = new ResultDepictorIntimidateFailed(data);
            }

            // Neither branch produces any post-apply output, so a null-object output is passed to
            // the outcome.
            var postApplyOutput = new PostApplyOutputNull();

            depictor = new OutcomeDepictor(new ProgressDepictorWithOpponent(actors.Attacker, actors.Defender),
                responseDepictor);

            return new ActionOutcome(action, messageWrapper, applier, postApplyOutput, depictor);
        }
    }
}
