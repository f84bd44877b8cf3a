/*
 * Builds the intimidate tooltip from IIntimidateActionTooltipData and
 * IActionSupportDataIntimidate. It shows summary success and failure lines, then base ability and
 * difficulty formulas taken as ready text from the tooltip data. Success and failure effects are
 * filled from Penalty, EffectDuration and MoraleLoss, followed by fatigue, cooldown and two
 * indented conditions that block the action. No stance-loss range is computed here.
 */
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Composers
{
    public class ActionTooltipComposerIntimidate : IActionTooltipComposer
    {

        private SharedActionTooltipComposer sharedComposer;
        private IIntimidateActionTooltipData specificTooltipData;
        private IActionSupportDataIntimidate supportSettings;

        private string title;

        public ActionTooltipComposerIntimidate(
            string actionName,
            SharedActionTooltipComposer sharedComposer,
            IIntimidateActionTooltipData specificTooltipData,
            IActionSupportDataIntimidate supportSettings)
        {

            this.sharedComposer = sharedComposer;
            this.specificTooltipData = specificTooltipData;
            this.supportSettings = supportSettings;
            this.title = actionName;
        }


        public TooltipComposition Compose()
        {
            var tooltip = new TooltipComposition(title);

            //data
            tooltip.Add(sharedComposer.ComposeTitleSummary());
            tooltip.Add(specificTooltipData.SummarySuccess);
            tooltip.Add(specificTooltipData.SummaryFailure);

            //head details
            tooltip.Add(sharedComposer.ComposeTitleDetail());

            // Both formulas come as finished text from the tooltip data instead of being built by
            // the shared composer.
            tooltip.Add(sharedComposer.ComposeBaseAbility(specificTooltipData.BaseAbilityFormula));
            tooltip.Add(sharedComposer.ComposeBaseDifficulty(specificTooltipData.BaseDifficultyFormula));

            var paramSetter = new LocalizationParameterSetter(specificTooltipData.Success);
            // Penalty and duration are set as raw values into PAR1 and PAR2 of the success text.
            paramSetter.SetParam("PAR1", supportSettings.Penalty);
            paramSetter.SetParam("PAR2", supportSettings.EffectDuration);
            tooltip.Add(new TooltipElement(paramSetter.Text));

            // MoraleLoss is formatted with NumberToString (flag false) and placed into the single
            // slot of the failure text.
            string failureText = ActionTooltipUtils.ComposeText(specificTooltipData.Failure,
                ReadableValue.NumberToString(supportSettings.MoraleLoss, false));

            tooltip.Add(new TooltipElement(failureText));


            //Fatigue
            tooltip.Add(sharedComposer.ComposeFatigueCost(supportSettings.MainSettings.FatigueCostSettings.Feint));

            //Cooldown
            tooltip.Add(sharedComposer.ComposeCooldown(supportSettings.MainSettings.CooldownSettings.Intimidate));

            //Conditions
            tooltip.Add(sharedComposer.ComposeUnusableIntro());

            // Both conditions are fixed text at level 1, so they sit under the unusable intro
            // line.
            tooltip.Add(new TooltipElement(specificTooltipData.UnusableIfStance, 1));
            tooltip.Add(new TooltipElement(specificTooltipData.UnusableIfIntimidated, 1));


            return tooltip;
        }
    }
}
