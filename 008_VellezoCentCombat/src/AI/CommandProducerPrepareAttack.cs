/*
 * Offers attack preparation as a weighted command. The typical weigher gives the base score, and a
 * null base score means no command. A PotentiallySureWeigher bonus is then added, chosen by
 * whether ActionSupportPrepareAttack reports the performer as undisturbed.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public class CommandProducerPrepareAttack : ICommandProducer
    {
        private readonly ActionTypePrepareAttack actionType;
        private readonly TypicalActionWeigher typicalActionWeigher;
        private readonly PotentiallySureWeigher potentiallySureWeigher;

        public CommandProducerPrepareAttack(ActionTypePrepareAttack actionType,
            TypicalActionWeigher typicalActionWeigher, PotentiallySureWeigher potentiallySureWeigher)
        {
            this.actionType = actionType;
            this.typicalActionWeigher = typicalActionWeigher;
            this.potentiallySureWeigher = potentiallySureWeigher;
        }

        public WeightedElement<IActionCommand> MakeCommand(IActionRunner runner, ActionAim actionAim)
        {
            var actionWeigh = typicalActionWeigher.CalculateWeight(actionAim.Performer, actionAim.Target);
            if (actionWeigh == null) return null;
            var support = new ActionSupportPrepareAttack(actionAim.Performer, actionType.SupportData);
            // The sure or not-sure weight is added to the base. Example: base 5 plus a sure weight
            // of 3 gives 8; the null check above ensures Value exists.
            actionWeigh += potentiallySureWeigher.CalculateWeight(support.IsUndisturbed());
            return new WeightedElement<IActionCommand>(actionType.MakeCommand(runner, actionAim), actionWeigh.Value);
        }
    }
}
