/*
 * Applies a failed bash from an AttackFailed result. The attacker always pays its own stance loss,
 * fatigue cost and expectation change. Both fighters are marked as having taken part in an attack,
 * and the attacker's action is then handed to the injected consumer.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierBashFailed : IOutcomeApplier
    {
        private readonly AttackFailed data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierBashFailed(AttackFailed data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }


        public void Apply()
        {
            this.data.Attacker.SelfStanceLoss(this.data.AttackerLoss.StanceLoss);
            this.data.Attacker.AddShortTermFatigue(this.data.FatigueCost);
            this.data.Attacker.ExpectationsSatisfactionChange(this.data.ExpectationsSatisfaction);
            this.data.Attacker.HasAttacked();
            this.data.Target.IsAttacked();

            // Consuming runs after every state change, so the consumer receives the attacker
            // already updated.
            this.actionConsumer.Consume(data.Attacker);
        }
    }
}
