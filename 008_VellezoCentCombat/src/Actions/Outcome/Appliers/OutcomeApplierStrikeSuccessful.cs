/*
 * Applies a successful strike without a wound. Stance damage goes to the target, fatigue and an
 * expectations change to the attacker, a separate expectations change to the target, and attack
 * markers to both, before the attacker's action is consumed.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierStrikeSuccessful : IOutcomeApplier
    {
        private readonly StrikeSuccessful data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierStrikeSuccessful(StrikeSuccessful data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }

        public void Apply()
        {
            // The attacker is passed along with the stance damage so the target knows where the
            // loss came from.
            data.Target.InflictStanceLoss(data.StanceDamage, data.Attacker);
            
            data.Attacker.AddShortTermFatigue(data.FatigueCost);
            data.Attacker.ExpectationsSatisfactionChange(data.ExpectationsSatisfaction);

            data.Target.ExpectationsSatisfactionChange(data.ExpectationsSatisfactionTarget);

            data.Attacker.HasAttacked();
            data.Target.IsAttacked();
            // The reach of the attacker's current weapon at application time is what gets recorded
            // on the target.
            data.Target.WasAttackedSuccessfully(data.Attacker.CurrentWeapon.Reach);

            actionConsumer.Consume(data.Attacker);
        }
    }
}
