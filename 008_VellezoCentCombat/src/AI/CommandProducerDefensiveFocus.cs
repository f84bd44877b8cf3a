/*
 * Offers defensive focus as a weighted command, using the typical action weigher's score for the
 * performer against the target. No command is produced when that score is null.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public class CommandProducerDefensiveFocus : ICommandProducer
    {
        private readonly ActionTypeDefensiveFocus actionType;
        private readonly TypicalActionWeigher actionWeigher;

        public CommandProducerDefensiveFocus(ActionTypeDefensiveFocus actionType, TypicalActionWeigher actionWeigher)
        {
            this.actionType = actionType;
            this.actionWeigher = actionWeigher;
        }

        public WeightedElement<IActionCommand> MakeCommand(IActionRunner runner, ActionAim actionAim)
        {
            var actionWeigh = actionWeigher.CalculateWeight(actionAim.Performer, actionAim.Target);
            // Null here tells the caller that defensive focus is not available for this aim.
            if (actionWeigh == null) return null;
            return new WeightedElement<IActionCommand>(actionType.MakeCommand(runner, actionAim), actionWeigh.Value);
        }
    }
}
