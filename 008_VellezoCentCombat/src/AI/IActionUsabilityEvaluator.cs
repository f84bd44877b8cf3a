/*
 * Decides whether an action can be used against a given action aim.
 */
using Vellezo.Cent.Combat.Actions;

namespace Vellezo.Cent.Combat.AI
{
    public interface IActionUsabilityEvaluator
    {
        bool IsUsable(ActionAim actionAim);
    }
}
