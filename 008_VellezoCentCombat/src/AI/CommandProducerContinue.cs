/*
 * Offers the continue action as a command whose weight is fixed at 0, so no weigher or fighter
 * state affects it.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public class CommandProducerContinue : ICommandProducer //always weight 0
    {
        private readonly ActionTypeContinue actionType;

        public CommandProducerContinue(ActionTypeContinue actionType)
        {
            this.actionType = actionType;
        }

        public WeightedElement<IActionCommand> MakeCommand(IActionRunner runner, ActionAim actionAim)
        {
            // The command is built for the given aim unchanged, and a command is returned on every
            // call.
            return new WeightedElement<IActionCommand>(actionType.MakeCommand(runner, actionAim), 0);
        }
    }
}
