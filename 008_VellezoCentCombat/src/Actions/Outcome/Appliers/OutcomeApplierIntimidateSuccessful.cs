/*
 * Applies a successful intimidation. It starts the attacker's intimidation cooldown and puts the
 * target into the intimidated state with the result's penalty and duration. It then charges the
 * attacker's fatigue and expectation change and consumes its action.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierIntimidateSuccessful : IOutcomeApplier
    {
        private readonly IntimidateSuccessful data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierIntimidateSuccessful(IntimidateSuccessful data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }

        public void Apply()
        {
            IFighter attacker = this.data.Attacker;
            attacker.IntimidatorStatus.Cooldown.Start();
            // Penalty and Duration are passed on exactly as computed by the result. No scaling
            // happens here.
            this.data.Target.IntimidatedStatus.SetIntimidated(this.data.Penalty, this.data.Duration);
            attacker.AddShortTermFatigue(this.data.FatigueCost);
            attacker.ExpectationsSatisfactionChange(this.data.ExpectationsSatisfaction);

            this.actionConsumer.Consume(attacker);
        }
    }
}
