/*
 * Applies a successful bash. The target loses StanceDamage and, unlike the failed and resisted
 * cases, the attacker pays no stance loss of its own. Both sides get their own expectation change.
 * After the attack markers, the target is told it was hit successfully, using the attacker's
 * weapon reach, and then the attacker's action is consumed.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierBashSuccessful : IOutcomeApplier
    {
        private readonly BashSuccessful data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierBashSuccessful(BashSuccessful data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }


        public void Apply()
        {
            this.data.Target.InflictStanceLoss(this.data.StanceDamage, this.data.Attacker);
            this.data.Attacker.AddShortTermFatigue(this.data.FatigueCost);
            this.data.Attacker.ExpectationsSatisfactionChange(this.data.ExpectationsSatisfaction);
            this.data.Target.ExpectationsSatisfactionChange(this.data.ExpectationsSatisfactionTarget);
            this.data.Attacker.HasAttacked();
            this.data.Target.IsAttacked();
            // The reach is read through Character.Inventory.Weapon.HeldWeapon, so that whole chain
            // must be present. The feint applier reads the same value through CurrentWeapon
            // instead.
            this.data.Target.WasAttackedSuccessfully(this.data.Attacker.Character.Inventory.Weapon.HeldWeapon.Reach);

            this.actionConsumer.Consume(data.Attacker);
        }
    }
}
