/*
 * A factory makes one selector per fighter; the selector then acts through a supplied
 * IActionRunner, and its preliminary variant is also told whether this fighter acts first.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Selectors
{
    public interface IActionSelector
    {
        void ActPreliminary(IActionRunner actionRunner, bool firstToAct);
        void Act(IActionRunner actionRunner);
    }

    public interface IActionSelectorFactory
    {
        IActionSelector MakeActionSelector(IFighter fighter);
    }
}
