/*
 * Turns a runner and an action aim into a weighted action command, so the AI can choose among
 * candidates by weight.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public interface IActionAIWrapper
    {
        WeightedElement<IActionCommand> MakeCommand(IActionRunner runner, ActionAim actionAim);
    }
}
