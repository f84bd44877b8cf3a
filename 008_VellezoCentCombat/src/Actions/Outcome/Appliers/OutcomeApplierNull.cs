/*
 * Consumes the performer's action without changing any fighter state. It is used where an action
 * has no outcome to apply.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierNull : IOutcomeApplier
    {
        private readonly IFighter performer;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierNull(IFighter performer, IActionConsumer actionConsumer)
        {
            this.performer = performer;
            this.actionConsumer = actionConsumer;
        }

        public void Apply()
        {
            // Only the consumer runs, so the performer still spends the action.
            this.actionConsumer.Consume(this.performer);
        }
    }
}
