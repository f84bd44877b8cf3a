/*
 * Builds the outcome of a feint, following the same pattern as the bash. Attack and
 * overcome-resistance rollers are made first, the opening message gets both sets of modifiers and
 * the attacker loss divisor, and then the attack is rolled. A successful attack always yields one
 * FeintMisleading record, whether or not the target resists. The resistance roll only chooses
 * between full and resisted stance damage, both computed with the same damageReduction, and
 * decides whether the target's satisfaction is set. A miss reuses the AttackFailed record with a
 * rolled performer stance loss, and both paths end in one ActionOutcome.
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
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Combat.StanceLoss;

namespace Vellezo.Cent.Combat.Actions.Specific
{
    public class SpecificActionFeint : ISpecificAction
    {
        private readonly ActionSupportFeint support;
        private readonly IFeintMessageContainer messageContainer;

        public SpecificActionFeint(ActionSupportFeint support, IFeintMessageContainer messageContainer)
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
            IActionConsumer actionConsumer = new ActionConsumer();

            //Provides modifiers and rolling data for the two rolls involved in a Feint
            var actionRoller = support.MakeActionRoller();
            // Both rollers exist before any roll so their modifiers can go into the opening
            // message, even when the attack misses and resistRoller is never rolled.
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

            var attackResult = actionRoller.Roll();

            if (attackResult.IsSuccessful)
            {
                // The reduction is fetched once, before the resistance roll, so the chosen damage
                // formula and the record both use the same value.
                int damageReduction = support.DamageReduction();

                var overcomeResistanceResult = resistRoller.Roll();
                // Resistance does not end the feint; it only switches the formula. For example,
                // with a reduction of 2, exactly one of StanceDamage(2) or ResistedStanceDamage(2)
                // is called, depending on the roll.
                int targetDamage = overcomeResistanceResult.IsSuccessful ?
                    support.StanceDamage(damageReduction) : support.ResistedStanceDamage(damageReduction);

                var focusData = new FeintMisleading(actors, attackResult, overcomeResistanceResult, damageReduction, targetDamage, fatigueCost);

                // The same IsSuccessful check is repeated here to set satisfaction: the target
                // value is set only when resistance is overcome, and otherwise only the
                // performer's PerformedExpectationsSatisfaction is recorded.
                if (overcomeResistanceResult.IsSuccessful)
                {
                    focusData.ExpectationsSatisfaction = support.SuccessfulExpectationsSatisfaction();
                    focusData.ExpectationsSatisfactionTarget = support.SuccessfulExpectationsSatisfactionTarget();
                }
                else focusData.ExpectationsSatisfaction = support.PerformedExpectationsSatisfaction();

                messageWrapper = new MessageWrapperFeintMisleading(messageContainer, focusData);
                applier = new OutcomeApplierFeintMisleading(focusData, actionConsumer);
                resultDepictor = new ResultDepictorFeintMisleading(focusData);
            }
            else
            {
                // A miss uses the divisor computed before the attack roll, and the record keeps
                // that divisor object alongside the loss it produced.
                int performerStanceLoss = support.FailedStanceLoss(attackerLossDivisor.Divisor);
                var lossRecord = new AttackerStanceLoss(attackerLossDivisor, performerStanceLoss);

                var data = new AttackFailed(actors, attackResult, lossRecord, fatigueCost);   //reusing SpecificData here
                data.ExpectationsSatisfaction = support.PerformedExpectationsSatisfaction();

                messageWrapper = new MessageWrapperFeintFailed(messageContainer, data);
                applier = new OutcomeApplierFeintFailed(data, actionConsumer);
                resultDepictor = new ResultDepictorFeintFailed(data);
            }

            // These are built after the branch and are identical for hit and miss; only
            // resultDepictor differs.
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
