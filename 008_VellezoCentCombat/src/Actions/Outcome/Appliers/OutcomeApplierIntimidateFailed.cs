/*
 * Applies a failed intimidation to the attacker alone. The target is not touched. The attacker may
 * lose impetus, its intimidation cooldown starts, and it pays fatigue and an expectation change
 * before its action is consumed.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierIntimidateFailed : IOutcomeApplier
    {
        private readonly IntimidateFailed data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierIntimidateFailed(IntimidateFailed data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }

        public void Apply()
        {
            IFighter attacker = this.data.Attacker;
            // HasImpetusLoss is ImpetusLoss > 0, so a zero or negative value skips the change, and
            // impetus is never raised here.
            if (data.HasImpetusLoss)
            {
                // The loss is subtracted straight from the morale stat. For example, impetus 12
                // with ImpetusLoss 3 leaves 9.
                attacker.Character.NonAbilityStats.Morale.Impetus -= this.data.ImpetusLoss;
            }
            // The cooldown starts on failure too, so a failed attempt blocks retries just like a
            // success.
            attacker.IntimidatorStatus.Cooldown.Start();
            attacker.AddShortTermFatigue(this.data.FatigueCost);
            attacker.ExpectationsSatisfactionChange(this.data.ExpectationsSatisfaction);

            this.actionConsumer.Consume(attacker);
        }
    }
}
