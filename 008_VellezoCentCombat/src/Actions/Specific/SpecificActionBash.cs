/*
 * Builds the outcome of a bash. It creates the attack and overcome-resistance rollers from the
 * support object, then rolls the attack, and rolls resistance only when the attack succeeds, so
 * the bash lands in one of three cases: hit, resisted or missed. Each case packs its numbers into
 * a data record, and that record's ExpectationsSatisfaction values are set after construction. The
 * same record then feeds a message wrapper, an outcome applier and a result depictor. The opening
 * message, these case objects, a post-apply output aimed at the defender and a depictor showing
 * both fighters are bundled into one ActionOutcome, which Act returns without applying anything
 * itself.
 */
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
using Vellezo.Cent.Combat.StanceLoss;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Specific
{
    public class SpecificActionBash : ISpecificAction
    {
        private readonly ActionSupportBash support;
        private readonly IBashMessageContainer messageContainer;

        public SpecificActionBash(ActionSupportBash support, IBashMessageContainer messageContainer)
        {
            this.support = support;
            this.messageContainer = messageContainer;
        }

        public IActionOutcome Act()
        {
            int fatigueCost = support.GetFatigueCost();
            var actors = support.Actors;

            IMessageWrapper messageWrapper;
            IOutcomeApplier applier;
            IOutcomeDepictor outcomeDepictor;
            IResultDepictor resultDepictor;
            // One consumer instance is shared by whichever applier the branch below creates; the
            // attack actions use ActionConsumer, while Continue and DefensiveFocus use
            // ActionConsumerTotal.
            IActionConsumer actionConsumer = new ActionConsumer();

            //Provides modifiers and rolling data for the two rolls involved in a bash
            var actionRoller = support.MakeActionRoller();
            // Both rollers are made before anything is rolled, because the opening message below
            // takes the modifiers of each, even on a miss where resistRoller is never rolled.
            var resistRoller = support.MakeOvercomeResistanceRoller();

            //Produces message about the attack's preliminary data including modifiers and targeted stance damage
            var openingMessageWrapper = new OpeningMessageWrapperResistable(
                support.SubActionDescription,
                messageContainer,
                messageContainer,
                actionRoller.Modifiers,
                resistRoller.Modifiers
            );

            //Stance loss divisor can only be determined much later, so it needs to be put in after the creation of the opening message wrapper, but before it is wrapped to appear on console log
            var attackerLossDivisor = support.FailedStanceLossDivisor(actionRoller);
            openingMessageWrapper.SetAttackerLossDivisor(attackerLossDivisor);

            // This single attack roll decides the branch, and its result object is stored in
            // whichever data record is built, so messages and appliers all read the same roll.
            var attackResult = actionRoller.Roll();

            if (attackResult.IsSuccessful)
            {
                // The resistance roll is reached only after a successful attack; a missed bash
                // never uses it.
                var overcomeResistanceResult = resistRoller.Roll();
                if (overcomeResistanceResult.IsSuccessful)
                {
                    // Full stance damage and both satisfaction values, for the performer and for
                    // the target, are set only when resistance is overcome.
                    int targetStanceDamage = support.StanceDamage();

                    var bashData = new BashSuccessful(actors, attackResult, overcomeResistanceResult, targetStanceDamage, fatigueCost);
                    bashData.ExpectationsSatisfaction = support.SuccessfulExpectationsSatisfaction();
                    bashData.ExpectationsSatisfactionTarget = support.SuccessfulExpectationsSatisfactionTarget();

                    messageWrapper = new MessageWrapperBashHit(messageContainer, bashData);
                    applier = new OutcomeApplierBashSuccessful(bashData, actionConsumer);
                    resultDepictor = new ResultDepictorBashSuccessful(bashData);
                }
                else
                {
                    //Resisted cases
                    int targetStanceDamage = support.ResistedStanceDamage();
                    // The divisor computed before the attack roll is reused here, and lossRecord
                    // keeps that divisor object together with the loss it produced.
                    int performerStanceLoss = support.ResistedStanceLoss(attackerLossDivisor.Divisor);
                    var lossRecord = new AttackerStanceLoss(attackerLossDivisor, performerStanceLoss);

                    var bashData = new BashResisted(actors, attackResult, overcomeResistanceResult, lossRecord, targetStanceDamage, fatigueCost);
                    bashData.ExpectationsSatisfaction = support.PerformedExpectationsSatisfaction();

                    // A resisted bash still uses the hit message wrapper, fed the BashResisted
                    // record instead of BashSuccessful; only the applier and the result depictor
                    // differ by class.
                    messageWrapper = new MessageWrapperBashHit(messageContainer, bashData);
                    applier = new OutcomeApplierBashResisted(bashData, actionConsumer);
                    resultDepictor = new ResultDepictorBashResisted(bashData);
                }
            }
            else
            {
                //Missed
                int performerStanceLoss = support.FailedStanceLoss(attackerLossDivisor.Divisor);
                // A miss has no target damage, so the record built from the same divisor carries
                // only the performer's stance loss and the fatigue cost.
                var lossRecord = new AttackerStanceLoss(attackerLossDivisor, performerStanceLoss);

                var bashData = new AttackFailed(actors, attackResult, lossRecord, fatigueCost);   //reusing SpecificData here
                bashData.ExpectationsSatisfaction = support.PerformedExpectationsSatisfaction();

                messageWrapper = new MessageWrapperBashFailed(messageContainer, bashData);
                applier = new OutcomeApplierBashFailed(bashData, actionConsumer);
                resultDepictor = new ResultDepictorBashFailed(bashData);
            }

            // These two objects are built after the branch and are the same for all three cases;
            // only resultDepictor carries the case-specific part into the OutcomeDepictor.
            var postApplyOutput = new PostApplyOutputAttack(actors.Defender, new ConsequencesLogComposer(messageContainer));
            outcomeDepictor = new OutcomeDepictor(new ProgressDepictorWithOpponent(actors.Attacker, actors.Defender), resultDepictor);

            return new ActionOutcome(
                openingMessageWrapper,
                messageWrapper,
                applier,
                postApplyOutput,
                outcomeDepictor
            );
        }
    }
}
