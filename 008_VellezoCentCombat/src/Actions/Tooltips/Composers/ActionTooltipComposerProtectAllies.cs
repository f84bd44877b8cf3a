/*
 * Builds a short protect-allies tooltip containing an effect line, the fatigue cost, the unusable
 * intro and one indented condition. There is no summary or detail header and no subtitle.
 */
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Common.Tooltips;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Composers
{
    public class ActionTooltipComposerProtectAllies : IActionTooltipComposer
    {

        private string title;
        private SharedActionTooltipComposer sharedComposer;
        private IProtectAlliesActionTooltipData specificTooltipData;
        private IActionSupportData supportSettings;

        public ActionTooltipComposerProtectAllies(
            string actionName,
            SharedActionTooltipComposer sharedComposer,
            IProtectAlliesActionTooltipData specificTooltipData,
            IActionSupportData supportSettings)
        {
            this.sharedComposer = sharedComposer;
            this.specificTooltipData = specificTooltipData;
            this.supportSettings = supportSettings;
            this.title = actionName;
        }

        public TooltipComposition Compose()
        {
            var tooltip = new TooltipComposition(title);

            // The effect text is wrapped in a TooltipElement here, whereas summary lines in other
            // composers are added directly.
            tooltip.Add(new TooltipElement(specificTooltipData.Effect));

            tooltip.Add(sharedComposer.ComposeFatigueCost(supportSettings.MainSettings.FatigueCostSettings.Feint));


            tooltip.Add(sharedComposer.ComposeUnusableIntro());

            // Level 1 indents the condition under the intro line added before it.
            tooltip.Add(new TooltipElement(specificTooltipData.UnusableIfNotLastAction, 1));



            return tooltip;
        }
    }
}
