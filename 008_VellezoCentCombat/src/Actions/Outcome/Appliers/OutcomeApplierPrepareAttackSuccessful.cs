/*
 * Applies a successful attack preparation. It stores the number of actions spent on the
 * performer's tracker, starts the same cooldown as the failed case, and charges fatigue and the
 * expectation change before consuming the action.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.ActionStatus;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierPrepareAttackSuccessful : IOutcomeApplier
    {
        private readonly PrepareAttackResult data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierPrepareAttackSuccessful(PrepareAttackResult data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }

        public void Apply()
        {
            PrepareAttackTracker status = this.data.Performer.PrepareAttackStatus;
            // ActionsSpent is handed to the tracker unchanged. The failed path calls
            // BotchedPrepare instead, so the two paths differ only in this step.
            status.PrepareAttack(this.data.ActionsSpent);
            status.Cooldown.Start();
            this.data.Performer.AddShortTermFatigue(this.data.FatigueCost);
            this.data.Performer.ExpectationsSatisfactionChange(this.data.ExpectationsSatisfaction);

            this.actionConsumer.Consume(this.data.Performer);
        }
    }
}
