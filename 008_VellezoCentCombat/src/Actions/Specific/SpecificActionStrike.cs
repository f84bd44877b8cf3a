/*
 * Builds the outcome of a strike against a body-part target through a chain of checks. Before
 * rolling, it finds the covering armor, derives armor bypass parameters and a stance-loss divisor,
 * and hands both to the opening wrapper. A successful roll then checks for a wound. If there is
 * one, base health damage may be lowered by a graze and then reduced by armor, and fatigue damage
 * is computed from what remains. A failed roll costs the attacker stance scaled by the divisor.
 * The post-apply output composes a consequences log for the defender.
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
using Vellezo.Cent.Combat.Armor;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Characters.Anatomy;

namespace Vellezo.Cent.Combat.Actions.Specific
{
    public class SpecificActionStrike : ISpecificAction
    {
        private readonly ActionSupportStrike support;
        private readonly IStrikeMessageContainer messageContainer;

        public SpecificActionStrike(ActionSupportStrike support, IStrikeMessageContainer messageContainer)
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
            
            // Covering armor is fetched once and reused. Its bypass parameters go into the opening
            // message now, and the same armor and parameters feed CheckArmorBypass if a wound
            // occurs.
            var coveringArmor = support.GetCoveringArmor();
            var armorBypassParams = support.CalculateArmorBypassParameters(coveringArmor);
            var action = new OpeningMessageWrapperWoundable(actors.BpTarget, messageContainer, roller.Modifiers,
                armorBypassParams);
            
            // The divisor is computed from the roller before rolling and set on the opening
            // wrapper on every path. Only the failure branch uses it to compute a stance loss.
            var failureAttackerLossDiv = support.FailedStanceLossDivisor(roller);
            action.SetAttackerLossDivisor(failureAttackerLossDiv);
            
            var rollResult = roller.Roll();
            if (rollResult.IsSuccessful)
            {
                // Hard-pressed stance loss is computed on any successful roll, whether or not it
                // wounds, and both success data types store it.
                var hardPressedStanceLoss = support.HardPressedStanceLoss();
                var woundResult = support.CheckWound(rollResult);
                if (woundResult.IsWound)
                {
                    var healthDamage = support.BaseHealthDamage();
                    
                    // The graze check reads the same roll result as the wound check, so one roll
                    // decides hit, wound and graze.
                    var grazeResult = support.CheckGraze(rollResult);
                    if (grazeResult.IsGrazed)
                    {
                        // Grazing replaces the base damage with GrazedDamage of it. The armor step
                        // below then works on this possibly lowered value.
                        healthDamage = support.GrazedDamage(healthDamage);
                    }
                    
                    var armorBypass = support.CheckArmorBypass(coveringArmor, armorBypassParams);
                    // The maximum reduction depends on whether the armor was bypassed. FinalDamage
                    // applies it to the damage so far and returns an object whose EffectiveDamage
                    // drives the rest.
                    var maxDamageReduction = support.GetMaxDamageReduction(armorBypass);
                    
                    var reducedDamage = support.FinalDamage(healthDamage, maxDamageReduction);

                    // Fatigue damage is computed from the effective damage left after grazing and
                    // armor, not from the base health damage.
                    var fatigueDamage = support.FatigueDamageByBpTarget(reducedDamage.EffectiveDamage);

                    var data = new StrikeSuccessfulWound(actors, rollResult,
                        woundResult, fatigueCost,
                        hardPressedStanceLoss,
                        grazeResult,
                        armorBypass,
                        reducedDamage,
                        fatigueDamage);
                    // This tests the damage left after grazing and armor; a hit whose damage is
                    // fully absorbed by armor does not count as inflicted damage here.
                    if (reducedDamage.EffectiveDamage > 0)
                    {
                        data.ExpectationsSatisfaction = support.InflictedDamageExpectationsSatisfaction();
                        data.ExpectationsSatisfactionTarget = support.SufferedDamageExpectationSatisfaction();
                    }
                    else
                    {
                        data.ExpectationsSatisfaction = support.SuccessfulExpectationsSatisfaction();
                        data.ExpectationsSatisfactionTarget = support.SuccessfulExpectationsSatisfactionTarget();
                    }
                    // The message container is passed twice, filling two separate constructor
                    // parameters of the wound message wrapper.
                    messageWrapper = new MessageWrapperStrikeSuccessfulWound(messageContainer, messageContainer, data);
                    applier = new OutcomeApplierStrikeSuccessfulWound(data, consumer);
                    responseDepictor = new ResultDepictorStrikeSuccessfulWound(data);
                }
                else
                {
                    // A hit that does not wound records no damage. Attacker and target get the
                    // same plain successful expectations values as a wound fully absorbed by
                    // armor.
                    var data = new StrikeSuccessful(actors, rollResult,
                        woundResult, fatigueCost,
                        hardPressedStanceLoss);
                    data.ExpectationsSatisfaction = support.SuccessfulExpectationsSatisfaction();
                    data.ExpectationsSatisfactionTarget = support.SuccessfulExpectationsSatisfactionTarget();
                    messageWrapper = new MessageWrapperStrikeSuccessful(messageContainer, messageContainer, data);
                    applier = new OutcomeApplierStrikeSuccessful(data, consumer);
                    responseDepictor = new ResultDepictorStrikeSuccessful(data);
                }
            }
            else
            {
                // Failure stance loss uses the divisor computed before the roll. The divisor
                // result and the loss are kept together in AttackerStanceLoss for the failure
                // data.
                var stanceLoss = support.FailedStanceLoss(failureAttackerLossDiv.Divisor);
                var stanceLossData = new AttackerStanceLoss(failureAttackerLossDiv, stanceLoss);

                var data = new StrikeFailed(actors, rollResult, stanceLossData, fatigueCost);
                data.ExpectationsSatisfaction = support.PerformedExpectationsSatisfaction();
                messageWrapper = new MessageWrapperStrikeFailed(messageContainer, data);
                applier = new OutcomeApplierStrikeFailed(data, consumer);
                responseDepictor = new ResultDepictorStrikeFailed(data);
            }

            // After applying, the defender's consequences are composed into the log through the
            // same message container used for the strike messages.
            var postApplyOutput = new PostApplyOutputAttack(actors.Defender,
                new ConsequencesLogComposer(messageContainer));

            depictor = new OutcomeDepictor(new ProgressDepictorWithOpponent(actors.Attacker, actors.Defender),
                responseDepictor);

            return new ActionOutcome(action, messageWrapper, applier, postApplyOutput, depictor);
        }
    }
}
