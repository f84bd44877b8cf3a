/*
 * Applies a successful trick. The attacker regains stance while the target takes the total stance
 * damage, the trick cooldown starts, both fighters get expectations changes and attack markers,
 * and the consumer spends the attacker's action.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierTrickSuccessful : IOutcomeApplier
    {
        private readonly TrickSuccessful data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierTrickSuccessful(TrickSuccessful data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }

        public void Apply()
        {
            // A successful trick both restores the attacker's stance and damages the target's,
            // using two separate amounts from the data.
            data.Attacker.StanceRecover(data.StanceRecovered);
            data.Target.InflictStanceLoss(data.StanceDamageTotal, data.Attacker);

            // The cooldown starts here just as it does in the failed trick applier.
            data.Attacker.TrickStatus.Cooldown.Start();

            data.Attacker.AddShortTermFatigue(data.FatigueCost);
            data.Attacker.ExpectationsSatisfactionChange(data.ExpectationsSatisfaction);

            data.Target.ExpectationsSatisfactionChange(data.ExpectationsSatisfactionTarget);

            data.Attacker.HasAttacked();
            data.Target.IsAttacked();
            // As with strikes, the target records the reach of the attacker's current weapon.
            data.Target.WasAttackedSuccessfully(data.Attacker.CurrentWeapon.Reach);

            actionConsumer.Consume(data.Attacker);
        }
    }
}
