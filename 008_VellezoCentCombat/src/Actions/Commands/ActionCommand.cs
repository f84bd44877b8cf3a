/*
 * Base command: each derived constructor stores a specific action in actionToRun, and Execute
 * hands it to the runner given at construction.
 */
using Vellezo.Cent.Combat.Actions.Specific;

namespace Vellezo.Cent.Combat.Actions.Commands
{
    public abstract class ActionCommand : IActionCommand
    {
        protected IActionRunner actionRunner;
        protected ISpecificAction actionToRun;

        public ActionCommand(IActionRunner actionRunner)
        {
            this.actionRunner = actionRunner;
        }

        public void Execute()
        {
            actionRunner.RunAction(actionToRun);
        }
    }
}
