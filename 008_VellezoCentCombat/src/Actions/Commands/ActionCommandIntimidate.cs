/*
 * Builds an intimidate command. The constructor wraps the support data and intimidate message
 * container in a SpecificActionIntimidate, which the inherited Execute passes to the runner.
 */
using Vellezo.Cent.Combat.Actions.Specific;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Messages.Containers;

namespace Vellezo.Cent.Combat.Actions.Commands
{
    public class ActionCommandIntimidate : ActionCommand
    {
        public ActionCommandIntimidate(
            IActionRunner actionRunner,
            ActionSupportIntimidate support,
            IIntimidateMessageContainer messageContainer)
            : base(actionRunner)
        {
            actionToRun = new SpecificActionIntimidate(support, messageContainer);
        }
    }
}
