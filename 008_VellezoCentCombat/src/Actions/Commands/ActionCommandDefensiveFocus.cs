/*
 * Builds a defensive focus command. The constructor wraps the support data and basic message
 * container in a SpecificActionDefensiveFocus, which the inherited Execute sends to the runner.
 */
using Vellezo.Cent.Combat.Actions.Specific;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Messages.Containers;

namespace Vellezo.Cent.Combat.Actions.Commands
{
    public class ActionCommandDefensiveFocus : ActionCommand
    {
        public ActionCommandDefensiveFocus(
            IActionRunner actionRunner,
            ActionSupportDefensiveFocus support,
            IBasicSimpleMessageContainer messageContainer)
            : base(actionRunner)
        {
            actionToRun = new SpecificActionDefensiveFocus(support, messageContainer);
        }
    }
}
