/*
 * Applies Recoup Focus. The performer's recover status is flagged, and a cooldown is started whose
 * milestone depends on the performer's round actions and current fatigue level. Fatigue is then
 * charged and the action consumed.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers
{
    public class OutcomeApplierRecoupFocus : IOutcomeApplier
    {
        private readonly RecoupFocusResult data;
        private readonly IActionConsumer actionConsumer;

        public OutcomeApplierRecoupFocus(RecoupFocusResult data, IActionConsumer actionConsumer)
        {
            this.data = data;
            this.actionConsumer = actionConsumer;
        }

        public void Apply()
        {
            IFighter performer = this.data.Performer;
            performer.RecoverStatus.SetRecoupFocus();
            // The fatigue level is read before this action's FatigueCost is added two lines below,
            // so the milestone reflects fatigue before paying for the recoup.
            int cooldownMilestone = performer.RecoverStatus.RecoupFocusCooldownAlteration(performer.SpeedFactor.RoundActions,
                performer.Character.NonAbilityStats.Fatigue.FatigueLevel());
            performer.RecoverStatus.RecoupFocusCooldown.Start(cooldownMilestone);
            this.data.Performer.AddShortTermFatigue(data.FatigueCost);

            this.actionConsumer.Consume(this.data.Performer);
        }
    }
}
