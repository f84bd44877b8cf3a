/*
 * Builds a bash command. The constructor wraps the support data and message container in a
 * SpecificActionBash, which the inherited Execute later passes to the runner.
 */
using Vellezo.Cent.Combat.Actions.Specific;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Messages.Containers;

namespace Vellezo.Cent.Combat.Actions.Commands
{
    public class ActionCommandBash : ActionCommand
    {
        public ActionCommandBash(
            IActionRunner actionRunner,
            ActionSupportBash support,
            IBashMessageContainer messageContainer)
            : base(actionRunner)
        {
            actionToRun = new SpecificActionBash(support, messageContainer);
        }
    }
}
