/*
 * Applies a resisted bash. The target still takes StanceDamage, with the attacker passed as the
 * other party. The attacker also pays its own stance loss, fatigue and expectation change. Both
 * fighters get their attack markers before the attacker's action is consumed.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierBashResisted : IOutcomeApplier
    {
        private readonly BashResisted data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierBashResisted(BashResisted data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }


        public void Apply()
        {
            // The target's loss is applied before the attacker's own loss, so the attacker is
            // passed in its state before it pays for the bash.
            this.data.Target.InflictStanceLoss(this.data.StanceDamage, this.data.Attacker);
            this.data.Attacker.SelfStanceLoss(this.data.AttackerLoss.StanceLoss);
            this.data.Attacker.AddShortTermFatigue(this.data.FatigueCost);
            this.data.Attacker.ExpectationsSatisfactionChange(this.data.ExpectationsSatisfaction);
            this.data.Attacker.HasAttacked();
            this.data.Target.IsAttacked();

            // Runs last so the consumer sees both fighters fully updated.
            this.actionConsumer.Consume(data.Attacker);
        }
    }
}
