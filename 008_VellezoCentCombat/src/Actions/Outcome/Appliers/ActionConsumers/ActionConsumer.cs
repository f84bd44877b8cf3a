/*
 * Spends a single action of the fighter through its speed factor's ConsumeAction.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers
{
    public class ActionConsumer : IActionConsumer
    {
        public void Consume(IFighter fighter)
        {
            fighter.SpeedFactor.ConsumeAction();
        }
    }
}
