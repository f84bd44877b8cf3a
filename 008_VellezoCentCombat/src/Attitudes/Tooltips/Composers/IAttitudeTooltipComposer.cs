/*
 * Builds the TooltipComposition for an attitude through one Compose call.
 */
using Vellezo.Cent.Common.Tooltips;

namespace Vellezo.Cent.Combat.Attitudes.Tooltips.Composers
{
    public interface IAttitudeTooltipComposer
    {
        TooltipComposition Compose();
    }
}
