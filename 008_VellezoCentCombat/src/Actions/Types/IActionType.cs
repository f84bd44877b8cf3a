/*
 * Describes a kind of action: whether it is preliminary, its description, the attitudes that
 * forbid it, availability for an ActionAim, an integer cooldown check for a performer, and its
 * tooltip composer.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Tooltips.Composers;
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Types
{
    public interface IActionType
    {
        bool IsPreliminary { get; }
        string Description { get; }
        IEnumerable<IAttitude> ForbiddenAttitudes { get; }
        bool IsAvailable(ActionAim actionAim);
        int CooldownCheck(IFighter performer);
        IActionTooltipComposer MakeTooltipComposer();
    }
}
