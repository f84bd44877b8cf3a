/*
 * Offers a feint as a weighted command. The typical weigher scores it, and a null score yields no
 * command. Otherwise the command is built with the stance-abater sub-action's description and
 * data, the same way bash is built.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Actions.Types.Sub;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public class CommandProducerFeint : ICommandProducer
    {
        private readonly ActionTypeFeint actionType;
        private readonly TypicalActionWeigher actionWeigher;
        private readonly SubActionTypeStanceAbater subType;

        public CommandProducerFeint(ActionTypeFeint actionType, TypicalActionWeigher actionWeigher,
            SubActionTypeStanceAbater subType)
        {
            this.actionType = actionType;
            this.actionWeigher = actionWeigher;
            this.subType = subType;
        }

        public WeightedElement<IActionCommand> MakeCommand(IActionRunner runner, ActionAim actionAim)
        {
            var actionWeigh = actionWeigher.CalculateWeight(actionAim.Performer, actionAim.Target);
            // A null weight leaves the feint out entirely, not offered at weight zero.
            if (actionWeigh == null) return null;
            return new WeightedElement<IActionCommand>(
                actionType.MakeCommand(runner, actionAim, subType.Description, subType.SubActionData), actionWeigh.Value);
        }
    }
}
