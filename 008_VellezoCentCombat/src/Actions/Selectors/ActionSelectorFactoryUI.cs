/*
 * Creates a UI-driven selector for each fighter, giving every one the same combat UI and the same
 * collection of accessible actions. Each selector splits that collection into preliminary and
 * standard actions itself.
 */
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.UI;

namespace Vellezo.Cent.Combat.Actions.Selectors
{
    public class ActionSelectorFactoryUI : IActionSelectorFactory
    {
        private ICombatUI combatUI;
        private ActionTypeCollection accessibleActions;

        public ActionSelectorFactoryUI(ICombatUI combatUI, ActionTypeCollection accessibleActions)
        {
            this.combatUI = combatUI;
            this.accessibleActions = accessibleActions;
        }

        public IActionSelector MakeActionSelector(IFighter fighter)
        {
            return new ActionSelectorUI(accessibleActions, fighter, combatUI);
        }
    }
}
