/*
 * Applies the same test as ActionUsabilityEvaluator plus one more condition: the sub-action type
 * must also be available for the aim.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Actions.Types.Sub;

namespace Vellezo.Cent.Combat.AI
{
    public class ActionUsabilityEvaluatorSub : IActionUsabilityEvaluator
    {
        private IActionType actionType;
        private ISubActionType subType;


        public ActionUsabilityEvaluatorSub(IActionType actionType, ISubActionType subType)
        {
            this.actionType = actionType;
            this.subType = subType;
        }


        public bool IsUsable(ActionAim actionAim)
        {
            // The checks run left to right and stop at the first failure, so the sub-type is asked
            // only after the parent action passes both availability and cooldown.
            return actionType.IsAvailable(actionAim) &&
                   actionType.CooldownCheck(actionAim.Performer) <= 0 &&
                   subType.IsAvailable(actionAim);
        }
    }
}
