/*
 * Offers recovery as a weighted command. The RecoverWeigher's stance-based weight for the
 * performer is combined with a PotentiallySureWeigher weight chosen by whether
 * ActionSupportRecover reports the recovery as sure. A command is always produced.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public class CommandProducerRecover : ICommandProducer
    {
        private readonly ActionTypeRecover actionType;
        private readonly RecoverWeigher actionWeigher;
        private readonly PotentiallySureWeigher potentiallySureWeigher;

        public CommandProducerRecover(ActionTypeRecover actionType, RecoverWeigher actionWeigher,
            PotentiallySureWeigher potentiallySureWeigher)
        {
            this.actionType = actionType;
            this.actionWeigher = actionWeigher;
            this.potentiallySureWeigher = potentiallySureWeigher;
        }

        public WeightedElement<IActionCommand> MakeCommand(IActionRunner runner, ActionAim actionAim)
        {
            var actionWeigh = actionWeigher.CalculateWeight(actionAim.Performer);
            var supportData = new ActionSupportRecover(actionAim.Performer, actionType.SupportData);
            // Example: a recover weight of 4 plus a not-sure weight of -2 gives 2; the sum can be
            // negative when the conduct's values are.
            actionWeigh += potentiallySureWeigher.CalculateWeight(supportData.IsSure());
            return new WeightedElement<IActionCommand>(actionType.MakeCommand(runner, actionAim), actionWeigh);
        }
    }
}
