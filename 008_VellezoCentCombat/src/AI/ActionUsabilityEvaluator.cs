/*
 * An action counts as usable for an aim when its type reports it available and the performer's
 * cooldown check returns zero or less.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Types;

namespace Vellezo.Cent.Combat.AI
{
    public class ActionUsabilityEvaluator : IActionUsabilityEvaluator
    {
        private IActionType actionType;


        public ActionUsabilityEvaluator(IActionType actionType)
        {
            this.actionType = actionType;
        }


        public bool IsUsable(ActionAim actionAim)
        {
            // The check short-circuits, so the cooldown is not queried when the action is
            // unavailable.
            return actionType.IsAvailable(actionAim) &&
                   actionType.CooldownCheck(actionAim.Performer) <= 0;
        }
    }
}
