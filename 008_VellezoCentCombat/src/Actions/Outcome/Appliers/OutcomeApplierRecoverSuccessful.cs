/*
 * Applies a successful recover to the performer. It restores the stance amount in the outcome
 * data, adds the fatigue cost, registers the attempt in the recover status, and then lets the
 * injected consumer spend the performer's action.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierRecoverSuccessful : IOutcomeApplier
    {
        private readonly RecoverSuccessful data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierRecoverSuccessful(RecoverSuccessful data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }

        public void Apply()
        {
            data.Performer.StanceRecover(data.StanceRecovered);
            data.Performer.AddShortTermFatigue(data.FatigueCost);
            data.Performer.RecoverStatus.RegisterRecoverAttempt();

            // The consumer passed in decides the cost: ActionConsumer spends one action, while
            // ActionConsumerTotal spends all of the round's actions.
            actionConsumer.Consume(data.Performer);
        }
    }
}
