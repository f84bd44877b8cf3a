/*
 * Builds the TooltipComposition for an action through one Compose call.
 */
using Vellezo.Cent.Common.Tooltips;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Composers
{
    public interface IActionTooltipComposer
    {
        TooltipComposition Compose();
    }
}
