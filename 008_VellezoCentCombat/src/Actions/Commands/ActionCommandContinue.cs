/*
 * Builds a continue command. Unlike most commands it takes the performing fighter directly rather
 * than support data, and wraps it in a SpecificActionContinue for the runner.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Actions.Specific;
using Vellezo.Cent.Combat.Messages.Containers;

namespace Vellezo.Cent.Combat.Actions.Commands
{
    public class ActionCommandContinue : ActionCommand
    {
        public ActionCommandContinue(
            IActionRunner actionRunner,
            IFighter performer,
            IBasicSimpleMessageContainer messageContainer)
            : base(actionRunner)
        {
            actionToRun = new SpecificActionContinue(performer, messageContainer);
        }
    }
}
