/*
 * Hands the choice of action to the player through the combat UI. The constructor splits the
 * accessible actions by IsPreliminary. ActPreliminary offers the preliminary set and Act the
 * standard set, each passing the runner along. Neither method picks or runs a command itself.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.UI;

namespace Vellezo.Cent.Combat.Actions.Selectors
{
    public class ActionSelectorUI : ActionSelector
    {
        private ICombatUI combatUI;
        private IEnumerable<ActionType> standardActions;
        private IEnumerable<ActionType> preliminaryActions;

        public ActionSelectorUI(ActionTypeCollection accessibleActions, IFighter fighter, ICombatUI combatUI) : base(fighter)
        {
            this.combatUI = combatUI;
            // Where is deferred, so each filter reads the collection again whenever it is
            // enumerated.
            this.preliminaryActions = accessibleActions.Actions.Where(a => a.IsPreliminary);
            this.standardActions = accessibleActions.Actions.Where(a => !a.IsPreliminary);
        }

        public override void ActPreliminary(IActionRunner actionRunner, bool isFirstToAct)
        {
            combatUI.ReadyPreliminary(fighter, preliminaryActions, actionRunner, isFirstToAct);
        }

        public override void Act(IActionRunner actionRunner)
        {
            combatUI.Ready(fighter, standardActions, actionRunner);
        }
    }
}
