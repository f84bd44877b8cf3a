/*
 * Applies a failed feint from an AttackFailed result. It follows the failed bash, except that the
 * attacker's own stance loss is charged only when the result says there is one.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierFeintFailed : IOutcomeApplier
    {
        private readonly AttackFailed data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierFeintFailed(AttackFailed data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }


        public void Apply()
        {
            // With HasStanceLoss false, AttackerLoss is never read, so a feint can fail at no
            // stance cost. Fatigue and expectation changes apply in every case.
            if (this.data.HasStanceLoss)
            {
                this.data.Attacker.SelfStanceLoss(this.data.AttackerLoss.StanceLoss);
            }
            this.data.Attacker.AddShortTermFatigue(this.data.FatigueCost);
            this.data.Attacker.ExpectationsSatisfactionChange(this.data.ExpectationsSatisfaction);
            this.data.Attacker.HasAttacked();
            this.data.Target.IsAttacked();

            this.actionConsumer.Consume(data.Attacker);
        }
    }
}
