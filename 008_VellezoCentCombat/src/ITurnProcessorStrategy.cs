/*
 * Processes a single fighter's turn; implementations supply the strategy.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat
{
    public interface ITurnProcessorStrategy
    {
        void ProcessFighterTurn(IFighter fighter);
    }
}
