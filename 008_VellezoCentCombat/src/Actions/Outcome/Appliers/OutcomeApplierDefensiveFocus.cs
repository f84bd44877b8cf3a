/*
 * Puts the performer into defensive focus using the values of a DefensiveFocusResult. It records
 * how many actions were spent, whether the focus is used exclusively, and the fatigue to charge if
 * the performer is attacked. It then applies the expectation change, starts the focus cooldown and
 * consumes the action.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Fighters.ActionStatus;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierDefensiveFocus : IOutcomeApplier
    {
        private readonly DefensiveFocusResult data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierDefensiveFocus(DefensiveFocusResult data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }

        public void Apply()
        {
            this.data.Performer.DefensiveFocusStatus.SetDefensiveFocus(this.data.ActionsSpent);
            // Exclusive use is registered as true only when SpeedFactor reports that the performer
            // has not yet spent an action. This must run before the action is consumed at the end
            // of Apply.
            this.data.Performer.DefensiveFocusStatus.RegisterExclusiveUse(!this.data.Performer.SpeedFactor.HasSpentAction);
            this.data.Performer.DefensiveFocusStatus.SetFatigueCost(this.data.FatigueCostIfAttacked);
            this.data.Performer.ExpectationsSatisfactionChange(this.data.ExpectationsSatisfaction);

            // The cooldown starts only after all three focus settings are stored.
            this.data.Performer.DefensiveFocusStatus.OwnEffectCooldown.Start();

            this.actionConsumer.Consume(data.Performer);
        }
    }
}
