/*
 * Builds the Normal Attitude's tooltip from the title and two fixed localized texts: the Normal
 * description and its actions-available note. No numbers are printed.
 */
using Vellezo.Cent.Common.Tooltips;

namespace Vellezo.Cent.Combat.Attitudes.Tooltips.Composers
{
    public class AttitudeTooltipComposerNormal : AttitudeTooltipComposer, IAttitudeTooltipComposer
    {
        public override TooltipComposition Compose()
        {
            TooltipComposition composition = MakeComposition();

            composition.Add(new TooltipElement(tooltipData.NormalAttitude));

            composition.Add(new TooltipElement(tooltipData.ActionsAvailableNormal));

            return composition;
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
