/*
 * Produces a weighted action command from a runner and an aim. The signature is the same as
 * IActionAIWrapper's MakeCommand.
 */
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public interface ICommandProducer
    {
        WeightedElement<IActionCommand> MakeCommand(IActionRunner runner, ActionAim actionAim);
    }
}
