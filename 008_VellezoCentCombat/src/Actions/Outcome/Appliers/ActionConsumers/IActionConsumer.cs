/*
 * Performs a Consume step against a single fighter and returns nothing.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Appliers.ActionConsumers
{
    public interface IActionConsumer
    {
        void Consume(IFighter fighter);
    }
}
