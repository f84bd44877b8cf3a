/*
 * Abstract base for action selectors: keeps the fighter given to the constructor for subclasses,
 * which implement ActPreliminary and Act against an IActionRunner.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Selectors
{
    public abstract class ActionSelector : IActionSelector
    {
        protected readonly IFighter fighter;

        protected ActionSelector(IFighter fighter)
        {
            this.fighter = fighter;
        }

        public abstract void ActPreliminary(IActionRunner actionRunner, bool isFirstToAct);
        public abstract void Act(IActionRunner actionRunner);
    }
}
