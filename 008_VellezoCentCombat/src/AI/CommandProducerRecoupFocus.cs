/*
 * Offers recouping focus as a command weighted only by the RecoverWeigher's reading of the
 * performer's own stance, without consulting the target.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public class CommandProducerRecoupFocus : ICommandProducer
    {
        private readonly ActionTypeRecoupFocus actionType;
        private readonly RecoverWeigher actionWeigher;

        public CommandProducerRecoupFocus(ActionTypeRecoupFocus actionType, RecoverWeigher actionWeigher)
        {
            this.actionType = actionType;
            this.actionWeigher = actionWeigher;
        }

        public WeightedElement<IActionCommand> MakeCommand(IActionRunner runner, ActionAim actionAim)
        {
            var actionWeigh = actionWeigher.CalculateWeight(actionAim.Performer);
            // RecoverWeigher returns a plain float, so this producer never returns null.
            return new WeightedElement<IActionCommand>(actionType.MakeCommand(runner, actionAim), actionWeigh);
        }
    }
}
