/*
 * Puts the performer into protect-allies mode from a BasicResult. It then starts that mode's own
 * cooldown and charges fatigue before consuming the action. No expectation change is applied here.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierProtectAllies : IOutcomeApplier
    {
        private readonly BasicResult data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierProtectAllies(BasicResult data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }

        public void Apply()
        {
            this.data.Performer.ProtectAlliesStatus.StartProtecting();
            this.data.Performer.ProtectAlliesStatus.OwnEffectCooldown.Start();
            this.data.Performer.AddShortTermFatigue(data.FatigueCost);

            this.actionConsumer.Consume(this.data.Performer);
        }
    }
}
