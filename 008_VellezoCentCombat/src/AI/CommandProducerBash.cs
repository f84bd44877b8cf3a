/*
 * Offers a bash as a weighted command. The typical weigher scores it for the performer against the
 * target, and a null score means no command is produced. Otherwise the command carries the
 * stance-abater sub-action's description and data.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Actions.Types.Sub;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public class CommandProducerBash : ICommandProducer
    {
        private readonly ActionTypeBash actionType;
        private readonly TypicalActionWeigher actionWeigher;
        private readonly SubActionTypeStanceAbater subType;

        public CommandProducerBash(ActionTypeBash actionType, TypicalActionWeigher actionWeigher,
            SubActionTypeStanceAbater subType)
        {
            this.actionType = actionType;
            this.actionWeigher = actionWeigher;
            this.subType = subType;
        }

        public WeightedElement<IActionCommand> MakeCommand(IActionRunner runner, ActionAim actionAim)
        {
            var actionWeigh = actionWeigher.CalculateWeight(actionAim.Performer, actionAim.Target);
            // A null weight from the weigher means bash is not an option for this aim, and the
            // caller receives null instead of a command.
            if (actionWeigh == null) return null;
            return new WeightedElement<IActionCommand>(
                actionType.MakeCommand(runner, actionAim, subType.Description, subType.SubActionData), actionWeigh.Value);
        }
    }
}
