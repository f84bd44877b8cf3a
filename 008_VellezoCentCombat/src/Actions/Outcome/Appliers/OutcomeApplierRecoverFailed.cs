/*
 * Records a failed recover attempt. It raises the consecutive-failure count, charges fatigue,
 * registers the attempt and consumes the action.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierRecoverFailed : IOutcomeApplier
    {
        private readonly RecoverFailed data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierRecoverFailed(RecoverFailed data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }

        public void Apply()
        {
            // The failure counter is raised before the attempt is registered.
            this.data.Performer.RecoverStatus.IncreaseConsecutiveFailures();
            this.data.Performer.AddShortTermFatigue(data.FatigueCost);
            this.data.Performer.RecoverStatus.RegisterRecoverAttempt();

            this.actionConsumer.Consume(data.Performer);
        }
    }
}
