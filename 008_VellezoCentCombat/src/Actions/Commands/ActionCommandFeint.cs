/*
 * Builds a feint command. The constructor wraps the support data and feint message container in a
 * SpecificActionFeint, which the inherited Execute later passes to the runner.
 */
using Vellezo.Cent.Combat.Actions.Specific;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Messages.Containers;

namespace Vellezo.Cent.Combat.Actions.Commands
{
    public class ActionCommandFeint : ActionCommand
    {
        public ActionCommandFeint(
            IActionRunner actionRunner,
            ActionSupportFeint support,
            IFeintMessageContainer messageContainer)
            : base(actionRunner)
        {
            actionToRun = new SpecificActionFeint(support, messageContainer);
        }
    }
}
