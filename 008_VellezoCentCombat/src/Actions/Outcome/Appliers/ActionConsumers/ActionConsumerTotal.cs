/*
 * Spends every remaining action of the fighter's round through its speed factor, instead of just
 * one.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers
{
    public class ActionConsumerTotal : IActionConsumer
    {
        public void Consume(IFighter fighter)
        {
            fighter.SpeedFactor.ConsumeAllRoundActions();
        }
    }
}
