/*
 * Applies a misleading feint. The target always loses StanceDamage and both sides get an
 * expectation change. The target is marked as hit successfully only when the feint was not
 * resisted, and the attacker's action is consumed last.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierFeintMisleading : IOutcomeApplier
    {
        private readonly FeintMisleading data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierFeintMisleading(FeintMisleading data, IActionConsumer actionConsumer)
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
            // IsResisted is the negation of OvercomeResRoll.IsSuccessful. If the overcome roll
            // fails, the stance damage above is still applied, but the successful-hit marker is
            // skipped.
            if (!this.data.IsResisted)
            {
                // Reach comes from the attacker's CurrentWeapon rather than the inventory chain
                // used by the successful bash.
                this.data.Target.WasAttackedSuccessfully(this.data.Attacker.CurrentWeapon.Reach);
            }

            this.actionConsumer.Consume(data.Attacker);
        }
    }
}
