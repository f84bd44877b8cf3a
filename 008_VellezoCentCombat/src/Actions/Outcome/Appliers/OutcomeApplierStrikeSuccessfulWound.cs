/*
 * Applies a successful strike that also wounds. It follows the plain successful strike, adding
 * health loss for the target with a cause naming the attacker and optional body-part fatigue on
 * the target. It ends the same way: attack markers on both fighters and consumption of the
 * attacker's action.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Characters.NonAbilities.Info;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierStrikeSuccessfulWound : IOutcomeApplier
    {
        private readonly StrikeSuccessfulWound data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierStrikeSuccessfulWound(StrikeSuccessfulWound data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }

        public void Apply()
        {
            data.Target.InflictStanceLoss(data.StanceDamage, data.Attacker);

            // The health loss cause is built from the attacker's character name container, so the
            // wound carries who caused it.
            IHealthLossCause woundCause = new HealthLossCauseCharacter(data.Attacker.Character.CharacterNameContainer);
            // The health lost is the effective damage from the outcome's damage data, not the raw
            // stance damage.
            data.Target.InflictHealthLoss(data.DamageData.EffectiveDamage, woundCause, data.Attacker);

            // Body-part fatigue is added to the target only when strictly positive, so zero or
            // negative values leave its fatigue untouched.
            if (data.FatigueDamageBodyPart > 0)
                data.Target.AddShortTermFatigue(data.FatigueDamageBodyPart);

            data.Attacker.AddShortTermFatigue(data.FatigueCost);
            data.Attacker.ExpectationsSatisfactionChange(data.ExpectationsSatisfaction);

            data.Target.ExpectationsSatisfactionChange(data.ExpectationsSatisfactionTarget);

            data.Attacker.HasAttacked();
            data.Target.IsAttacked();
            // The weapon reach is read from the attacker's current weapon when the outcome is
            // applied.
            data.Target.WasAttackedSuccessfully(data.Attacker.CurrentWeapon.Reach);

            actionConsumer.Consume(data.Attacker);
        }
    }
}
