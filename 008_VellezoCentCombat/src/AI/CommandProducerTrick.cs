/*
 * Offers a trick as a weighted command. The typical weigher's score against the target is added to
 * the RecoverWeigher's stance-based weight for the performer. A null typical score yields no
 * command.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public class CommandProducerTrick : ICommandProducer
    {
        private readonly ActionTypeTrick actionType;
        private readonly RecoverWeigher recoverWeigher;
        private readonly TypicalActionWeigher actionWeigher;

        public CommandProducerTrick(ActionTypeTrick actionType, RecoverWeigher recoverWeigher,
            TypicalActionWeigher actionWeigher)
        {
            this.actionType = actionType;
            this.recoverWeigher = recoverWeigher;
            this.actionWeigher = actionWeigher;
        }

        public WeightedElement<IActionCommand> MakeCommand(IActionRunner runner, ActionAim actionAim)
        {
            var actionWeigh = actionWeigher.CalculateWeight(actionAim.Performer, actionAim.Target);
            if (actionWeigh == null) return null;
            // Example: a typical weight of 3 and a recover weight of 5 give 8, so the trick is
            // favored in the same stance situations that favor recovery.
            var weight = recoverWeigher.CalculateWeight(actionAim.Performer) + actionWeigh.Value;
            return new WeightedElement<IActionCommand>(actionType.MakeCommand(runner, actionAim), weight);
        }
    }
}
