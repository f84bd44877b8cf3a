/*
 * Builds a strike command. The constructor wraps the support data and strike message container in
 * a SpecificActionStrike, which the inherited Execute later passes to the runner.
 */
using Vellezo.Cent.Combat.Actions.Specific;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Messages.Containers;

namespace Vellezo.Cent.Combat.Actions.Commands
{
    public class ActionCommandStrike : ActionCommand
    {
        public ActionCommandStrike(
            IActionRunner actionRunner,
            ActionSupportStrike support,
            IStrikeMessageContainer messageContainer)
            : base(actionRunner)
        {
            actionToRun = new SpecificActionStrike(support, messageContainer);
        }
    }
}
