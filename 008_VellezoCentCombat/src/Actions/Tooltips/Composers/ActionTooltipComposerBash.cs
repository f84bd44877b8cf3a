/*
 * Builds the bash sub-action tooltip as an ordered TooltipComposition. It has a summary block of
 * outcome lines, then a detail block with the ability and difficulty formulas, any non-zero roll
 * modifiers, the success and failure stance-loss ranges, the resisted coefficients and the fatigue
 * cost. The constructor only stores references and copies the title, subtitle, sub-action data and
 * stance-abater text out of the SubActionTypeStanceAbater. Compose reads the settings when it runs
 * rather than caching numbers. Shared wording comes from SharedActionTooltipComposer and bash-only
 * text from IBashSubActionTooltipData, and lines appear in the order they are added.
 */
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Actions.Types.Sub;
using Vellezo.Cent.Combat.StanceLoss;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Composers
{
    public class ActionTooltipComposerBash : IActionTooltipComposer
    {
        private SharedActionTooltipComposer sharedComposer;
        private IBashSubActionTooltipData specificTooltipData;
        private IActionSupportData supportSettings;
        private ISubSupportDataStanceAbater subBashSupportData;
        private IStanceAbaterTooltipData stanceAbaterTooltipData;
        
        private string title;
        private string subTitle;

        public ActionTooltipComposerBash(
            string actionName,
            SharedActionTooltipComposer sharedComposer,
            IBashSubActionTooltipData specificTooltipData,
            IActionSupportData supportSettings,
            SubActionTypeStanceAbater subBashActionType)
        {

            this.sharedComposer = sharedComposer;
            this.specificTooltipData = specificTooltipData;
            this.supportSettings = supportSettings;
            this.title = actionName;
            // The sub-action type is used only here; its data, tooltip text and description are
            // copied into fields so Compose never needs the type object itself.
            this.subBashSupportData = subBashActionType.SubActionData;
            this.stanceAbaterTooltipData = subBashActionType.StanceAbaterTooltipData;
            this.subTitle = subBashActionType.Description;
        }

        public TooltipComposition Compose()
        {
            var tooltip = new TooltipComposition(title, subTitle);


            //data.
            tooltip.Add(sharedComposer.ComposeTitleSummary());
            // The summary runs success, resisted, failure: success and failure come from the
            // shared stance-abater text, while the resisted line comes from the bash-specific
            // data.
            tooltip.Add(stanceAbaterTooltipData.SummarySuccess);
            tooltip.Add(specificTooltipData.SummaryResisted);
            tooltip.Add(stanceAbaterTooltipData.SummaryFailure);



            //Detail Head
            tooltip.Add(sharedComposer.ComposeTitleDetail());

            // Bash takes the shield-attack ability formula from the shared composer, whereas the
            // feint composer below uses the weapon-attack formula.
            string ability = sharedComposer.ComposeBaseAbilityShdAttackFormula();
            tooltip.Add(sharedComposer.ComposeBaseAbility(ability));

            string difficulty = sharedComposer.ComposeBaseDifficultyFormulaAttack();
            tooltip.Add(sharedComposer.ComposeBaseDifficulty(difficulty));

            // Passes the literal 12 together with the configured shieldless confined-space
            // modifier; how the two are worded is left to the shared composer.
            tooltip.Add(sharedComposer.ComposeNoShieldDifficulty(
                12,
                supportSettings.MainSettings.SpatialSettings.ShieldlessConfinedSpaceModifier));

            tooltip.Add(sharedComposer.ComposeBaseOvercomeResAbility(specificTooltipData.BaseOvercomeResFormulaAbility));
            tooltip.Add(sharedComposer.ComposeBaseOvercomeResDifficulty(specificTooltipData.BaseOvercomeResFormulaDifficulty));

            // A modifier of exactly zero is omitted so only modifiers that change the roll are
            // listed; negative values are non-zero and still appear.
            if (subBashSupportData.AttackRollModifier != 0)
            {
                tooltip.Add(sharedComposer.ComposeRollModifierAttack(subBashSupportData.AttackRollModifier));
            }
            if (subBashSupportData.OvercomeResRollModifier != 0)
            {
                tooltip.Add(sharedComposer.ComposeRollModifierOvercomeRes(subBashSupportData.OvercomeResRollModifier));
            }

            // The stance-loss ranges are computed from StanceLossSettings and the sub-action data
            // each time Compose runs, rather than taken from fixed text, so the numbers shown
            // follow the configuration.
            var stanceLossProducer = new StanceLossProducer(supportSettings.MainSettings.StanceLossSettings);
            MinMaxInt stanceLoss = stanceLossProducer.RangeBashStanceLoss(subBashSupportData);
            tooltip.Add(sharedComposer.SuccesAttackAndRes(stanceLoss.Min, stanceLoss.Max));

            // Unlike the feint composer, bash always adds the failure range and the divisor line,
            // even when the failed range is 0 to 0.
            MinMaxInt stanceLossFailed = stanceLossProducer.RangeBashFailedStanceLoss(subBashSupportData);
            tooltip.Add(sharedComposer.ComposeFailureAttack(stanceLossFailed.Min, stanceLossFailed.Max));
           
            tooltip.Add(sharedComposer.ComposeFailureDivisorLoss());

            //CommonParam
            string coeffDefenderPerc = ReadableValue.ReadablePercentage(supportSettings.MainSettings.StanceLossSettings.BashResistedDefenderCoeff, false);
            string coeffAttackerPerc = ReadableValue.ReadablePercentage(supportSettings.MainSettings.StanceLossSettings.BashResistedAttackerCoeff, false);

            // Both coefficients are formatted as percentage strings (flag false) and substituted
            // into the Resisted text as PAR1 for the defender and PAR2 for the attacker, so the
            // order of these two calls does not matter but the names do.
            var paramSetter = new LocalizationParameterSetter(specificTooltipData.Resisted);
            paramSetter.SetParam("PAR1", coeffDefenderPerc);
            paramSetter.SetParam("PAR2", coeffAttackerPerc);

            tooltip.Add(new TooltipElement(paramSetter.Text));

            //Fatigue
            tooltip.Add(sharedComposer.ComposeFatigueCost(supportSettings.MainSettings.FatigueCostSettings.Bash));


            
            return tooltip;
        }
    }
}
