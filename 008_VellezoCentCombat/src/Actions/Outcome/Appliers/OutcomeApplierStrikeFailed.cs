/*
 * Applies a failed strike. The attacker loses stance, gains fatigue, has its expectations
 * satisfaction changed and is marked as having attacked. The target is marked as attacked and
 * remembers the defended body part, and finally the consumer spends the attacker's action.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierStrikeFailed : IOutcomeApplier
    {
        private readonly StrikeFailed data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierStrikeFailed(StrikeFailed data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }

        public void Apply()
        {
            // On a failed strike the attacker pays the stance loss itself, taken from the
            // outcome's attacker loss data.
            data.Attacker.SelfStanceLoss(data.AttackerLoss.StanceLoss);
            data.Attacker.AddShortTermFatigue(data.FatigueCost);
            data.Attacker.ExpectationsSatisfactionChange(data.ExpectationsSatisfaction);
            data.Attacker.HasAttacked();

            data.Target.IsAttacked();
            // The targeted body part is recorded against this specific attacker.
            data.Target.RecentlyDefendedBodyParts.RegisterDefendedAttack(data.Attacker, data.BpTarget);

            actionConsumer.Consume(data.Attacker);
        }
    }
}
