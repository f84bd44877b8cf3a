/*
 * Builds the recoup-focus tooltip: an effect line and a line showing how much later fatigue costs
 * rise, then the consumption note, the fatigue cost and a cooldown line. After these come the
 * unusable intro and three conditions, one of which turns a fatigue level into its readable
 * description. The multiplier and cooldown values come from RecoupFocusSettings and
 * CooldownSettings at compose time.
 */
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Composers
{
    public class ActionTooltipComposerRecoupFocus : IActionTooltipComposer
    {

        private string title;
        private SharedActionTooltipComposer sharedComposer;
        private IRecoupFocusActionTooltipData specificTooltipData;
        private IActionSupportData supportSettings;

        public ActionTooltipComposerRecoupFocus(
            string actionName,
            SharedActionTooltipComposer sharedComposer,
            IRecoupFocusActionTooltipData specificTooltipData,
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

            tooltip.Add(new TooltipElement(specificTooltipData.Effect));

            // The multiplier minus 1 is the increase on later fatigue costs; a multiplier of 1.25
            // gives 0.25 before percentage formatting.
            string fatigueLaterIncreaseText = ReadableValue.ReadablePercentage(supportSettings.MainSettings.RecoupFocusSettings.FatigueCostMultiplier - 1, false);

            string fatigueCostLaterLabel = ActionTooltipUtils.ComposeText(specificTooltipData.FatigueLaterIncrement, fatigueLaterIncreaseText);
            tooltip.Add(new TooltipElement(fatigueCostLaterLabel));

            // The consumption note comes after the fatigue increment line here, not in a summary
            // block as in other composers.
            tooltip.Add(sharedComposer.ComposeAllActionsConsumption());
            tooltip.Add(sharedComposer.ComposeFatigueCost(supportSettings.MainSettings.FatigueCostSettings.Recover));

            //Cooldown
            string cooldownLabelText = ActionTooltipUtils.ComposeText(specificTooltipData.Cooldown,
                ReadableValue.NumberToString(supportSettings.MainSettings.CooldownSettings.RecoupFocus));
            
            // The cooldown line is built with this action's own text through ComposeText rather
            // than the shared ComposeCooldown.
            tooltip.Add(new TooltipElement(cooldownLabelText));


            tooltip.Add(sharedComposer.ComposeUnusableIntro());


            // The numeric fatigue level from the tooltip data is turned into its description by
            // FatigueDecipherer before being put into the condition text.
            string fatigueLvl = supportSettings.StatInterpreters.FatigueDecipherer.GetFatigueDescription(specificTooltipData.UnusableFatigueLevel);
            string fatigueExistingCond = ActionTooltipUtils.ComposeText(specificTooltipData.UnusableIfFatigue, fatigueLvl);

            tooltip.Add(new TooltipElement(fatigueExistingCond, 1));

            // These shared conditions follow the fatigue condition in the same list under the
            // intro.
            tooltip.Add(sharedComposer.ComposeUnusableIfOffensiveFocus());
            tooltip.Add(sharedComposer.ComposeUnusableIfReachSupDenied());

            return tooltip;
        }
    }
}
