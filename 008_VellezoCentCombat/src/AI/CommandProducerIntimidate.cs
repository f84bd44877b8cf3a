/*
 * Offers intimidation as a weighted command, scored by the typical action weigher for the
 * performer against the target. A null score produces no command.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly.
    /// </summary>
    class CommandProducerIntimidate : ICommandProducer
    {
        private readonly ActionTypeIntimidate actionType;
        private readonly TypicalActionWeigher actionWeigher;

        public CommandProducerIntimidate(ActionTypeIntimidate actionType, TypicalActionWeigher actionWeigher)
        {
            this.actionType = actionType;
            this.actionWeigher = actionWeigher;
        }

        public WeightedElement<IActionCommand> MakeCommand(IActionRunner runner, ActionAim actionAim)
        {
            var actionWeigh = actionWeigher.CalculateWeight(actionAim.Performer, actionAim.Target);
            if (actionWeigh == null) return null;
            return new WeightedElement<IActionCommand>(actionType.MakeCommand(runner, actionAim), actionWeigh.Value);
        }
    }
}
