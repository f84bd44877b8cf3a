/*
 * Builds a recoup focus command. The constructor wraps the support data and basic message
 * container in a SpecificActionRecoupFocus, which the inherited Execute sends to the runner.
 */
using Vellezo.Cent.Combat.Actions.Specific;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Messages.Containers;

namespace Vellezo.Cent.Combat.Actions.Commands
{
    public class ActionCommandRecoupFocus : ActionCommand
    {
        public ActionCommandRecoupFocus(
            IActionRunner actionRunner,
            ActionSupportRecoupFocus support,
            IBasicSimpleMessageContainer messageContainer)
            : base(actionRunner)
        {
            actionToRun = new SpecificActionRecoupFocus(support, messageContainer);
        }
    }
}
