/*
 * Builds a protect allies command. The constructor wraps the support data and basic message
 * container in a SpecificActionProtectAllies, which the inherited Execute sends to the runner.
 */
using Vellezo.Cent.Combat.Actions.Specific;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Messages.Containers;

namespace Vellezo.Cent.Combat.Actions.Commands
{
    public class ActionCommandProtectAllies : ActionCommand
    {
        public ActionCommandProtectAllies(
            IActionRunner actionRunner,
            ActionSupportProtectAllies support,
            IBasicSimpleMessageContainer messageContainer)
            : base(actionRunner)
        {
            actionToRun = new SpecificActionProtectAllies(support, messageContainer);
        }
    }
}
