/*
 * Builds a recover command. The constructor wraps the support data and recover message container
 * in a SpecificActionRecover, which the inherited Execute later passes to the runner.
 */
using Vellezo.Cent.Combat.Actions.Specific;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Messages.Containers;

namespace Vellezo.Cent.Combat.Actions.Commands
{
    public class ActionCommandRecover : ActionCommand
    {
        public ActionCommandRecover(
            IActionRunner actionRunner,
            ActionSupportRecover support,
            IRecoverMessageContainer messageContainer)
            : base(actionRunner)
        {
            actionToRun = new SpecificActionRecover(support, messageContainer);
        }
    }
}
