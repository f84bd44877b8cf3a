/*
 * Pairs a usability check with a command producer for one action. The producer runs only when the
 * evaluator reports the action usable for the given aim.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;

namespace Vellezo.Cent.Combat.AI
{
    public class ActionAIWrapper : IActionAIWrapper
    {
        private readonly IActionUsabilityEvaluator usabilityEvaluator;
        private readonly ICommandProducer commandProducer;


        public ActionAIWrapper(IActionUsabilityEvaluator usabilityEvaluator, ICommandProducer commandProducer)
        {
            this.usabilityEvaluator = usabilityEvaluator;
            this.commandProducer = commandProducer;
        }


        public Common.Rng.WeightedElement<IActionCommand> MakeCommand(IActionRunner runner, ActionAim actionAim)
        {
            // Returning null is how an unusable action is signalled, and both the aggregated
            // wrapper and AIActionsAvailable skip or pass on that null.
            if (!usabilityEvaluator.IsUsable(actionAim))
            {
                return null;
            }

            return commandProducer.MakeCommand(runner, actionAim);
        }
    }
}
