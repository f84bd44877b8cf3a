/*
 * Applies a failed trick. Stance loss is optional, the trick cooldown starts, fatigue and an
 * expectations change go to the attacker, both fighters get attack markers, and the consumer
 * spends the attacker's action.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierTrickFailed : IOutcomeApplier
    {
        private readonly AttackFailed data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierTrickFailed(AttackFailed data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }

        public void Apply()
        {
            // Unlike a failed strike, a failed trick costs stance only when the outcome data says
            // so through HasStanceLoss.
            if (data.HasStanceLoss)
                data.Attacker.SelfStanceLoss(data.AttackerLoss.StanceLoss);

            // The cooldown starts on failure as well, so a missed trick blocks the next attempt
            // just as a successful one does.
            data.Attacker.TrickStatus.Cooldown.Start();
            
            data.Attacker.AddShortTermFatigue(data.FatigueCost);
            data.Attacker.ExpectationsSatisfactionChange(data.ExpectationsSatisfaction);
            data.Attacker.HasAttacked();

            data.Target.IsAttacked();

            // Unlike the failed strike, no defended body part is registered on the target.
            actionConsumer.Consume(data.Attacker);
        }
    }
}
