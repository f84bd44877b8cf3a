/*
 * Wraps one fixed text in a tooltip titled with the action name; no shared composer or settings
 * are involved.
 */
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Common.Tooltips;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Composers
{
    public class ActionTooltipComposerSimple : IActionTooltipComposer
    {

        private string title;
        private ISimpleActionTooltipData tooltipData;

        public ActionTooltipComposerSimple(
            string actionName,
            ISimpleActionTooltipData tooltipData)
        {
            this.tooltipData = tooltipData;
            this.title = actionName;
        }

        public TooltipComposition Compose()
        {
            var tooltip = new TooltipComposition(title);

            // The only element, so the tooltip has no summary or detail sections.
            tooltip.Add(new TooltipElement(tooltipData.Text));

            return tooltip;
        }
    }
}
