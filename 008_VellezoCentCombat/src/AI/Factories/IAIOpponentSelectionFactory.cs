/*
 * Supplies an OpponentSelector through a single parameterless GetSelector call.
 */
namespace Vellezo.Cent.Combat.AI.Factories
{
    public interface IAIOpponentSelectionFactory
    {
        OpponentSelector GetSelector();
    }
}
