/*
 * Applies a failed attack preparation. It marks the preparation as botched, starts the preparation
 * cooldown, and charges fatigue and the expectation change before consuming the action.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.ActionStatus;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierPrepareAttackFailed : IOutcomeApplier
    {
        private readonly PrepareAttackResult data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierPrepareAttackFailed(PrepareAttackResult data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }


        public void Apply()
        {
            PrepareAttackTracker status = this.data.Performer.PrepareAttackStatus;
            status.BotchedPrepare(false);
            // The cooldown is started on failure as well, after the status has been updated.
            status.Cooldown.Start();
            this.data.Performer.AddShortTermFatigue(this.data.FatigueCost);
            this.data.Performer.ExpectationsSatisfactionChange(this.data.ExpectationsSatisfaction);

            this.actionConsumer.Consume(this.data.Performer);
        }
    }
}
