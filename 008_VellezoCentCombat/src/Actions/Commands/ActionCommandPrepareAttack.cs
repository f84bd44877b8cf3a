/*
 * Builds a prepare attack command. The constructor wraps the support data and undisturbable
 * message container in a SpecificActionPrepareAttack, which the inherited Execute passes to the
 * runner.
 */
using Vellezo.Cent.Combat.Actions.Specific;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Messages.Containers;

namespace Vellezo.Cent.Combat.Actions.Commands
{
    public class ActionCommandPrepareAttack : ActionCommand
    {
        public ActionCommandPrepareAttack(
            IActionRunner actionRunner,
            ActionSupportPrepareAttack support,
            IUndisturbableMessageContainer messageContainer)
            : base(actionRunner)
        {
            actionToRun = new SpecificActionPrepareAttack(support, messageContainer);
        }
    }
}
