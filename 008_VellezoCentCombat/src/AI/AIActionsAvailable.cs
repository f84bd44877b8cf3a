/*
 * Holds two action wrappers, one for normal turns and one for the preliminary phase, and reduces
 * each wrapper's weighted result to a bare command.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public class AIActionsAvailable
    {
        private IActionAIWrapper standardWrapper;
        private IActionAIWrapper preliminaryWrapper;

        public AIActionsAvailable(IActionAIWrapper standardWrapper,
            IActionAIWrapper preliminaryWrapper)
        {
            this.standardWrapper = standardWrapper;
            this.preliminaryWrapper = preliminaryWrapper;
        }


        public IActionCommand PickAction(IActionRunner actionRunner, ActionAim actionAim)
        {
            // When the wrapper finds no usable action it returns null, and the null-conditional
            // access then passes null on to the caller instead of throwing.
            return standardWrapper.MakeCommand(actionRunner, actionAim)?.Element;
        }


        public IActionCommand PickActionPreliminary(IActionRunner actionRunner, ActionAim actionAim)
        {
            return preliminaryWrapper.MakeCommand(actionRunner, actionAim)?.Element;
        }
    }
}
