/*
 * Builds a trick command. The constructor wraps the support data and trick message container in a
 * SpecificActionTrick, which the inherited Execute later passes to the runner.
 */
using Vellezo.Cent.Combat.Actions.Specific;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Messages.Containers;

namespace Vellezo.Cent.Combat.Actions.Commands
{
    public class ActionCommandTrick : ActionCommand
    {
        public ActionCommandTrick(
            IActionRunner actionRunner,
            ActionSupportTrick support,
            ITrickMessageContainer messageContainer)
            : base(actionRunner)
        {
            actionToRun = new SpecificActionTrick(support, messageContainer);
        }
    }
}
