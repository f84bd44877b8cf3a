/*
 * Builds the tooltip for the trick action. It fills the trick's localized templates with divisors
 * and stance values from IActionSupportDataTrick, and draws the common lines from
 * SharedActionTooltipComposer. The order is: summary, detail, base ability and difficulty
 * formulas, the success text with recovered and lost stance, and failure with a stance-loss range.
 * It then adds fatigue cost, cooldown and the usability conditions. A StanceLossProducer is built
 * inside Compose to supply both the base loss and the failure range.
 */
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.StanceLoss;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Combat.Armor;
using Vellezo.Cent.Common.Tooltips;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Composers
{
    public class ActionTooltipComposerTrick : IActionTooltipComposer
    {
        private SharedActionTooltipComposer sharedComposer;
        private ITrickActionTooltipData specificTooltipData;
        private IActionSupportDataTrick supportSettings;
        private string title;

        public ActionTooltipComposerTrick(string actionName, SharedActionTooltipComposer sharedComposer,
            ITrickActionTooltipData specificTooltipData, IActionSupportDataTrick supportSettings)
        {
            this.sharedComposer = sharedComposer;
            this.specificTooltipData = specificTooltipData;
            this.supportSettings = supportSettings;
            title = actionName;
        }

        public TooltipComposition Compose()
        {
            TooltipComposition composition = new TooltipComposition(title);
            
            composition.Add(sharedComposer.ComposeTitleSummary());
            composition.Add(specificTooltipData.SummarySuccess);
            composition.Add(specificTooltipData.SummaryFailure);
            composition.Add(sharedComposer.ComposeTitleDetail());

            // Ability and difficulty formulas get the same two divisors, PAR1 for attributes and
            // PAR2 for combat skill, in separate templates.
            LocalizationParameterSetter lpSetter = new LocalizationParameterSetter(specificTooltipData.BaseAbilityFormula);
            lpSetter.SetParam("PAR1", supportSettings.AttributesDivisor);
            lpSetter.SetParam("PAR2", supportSettings.CombatSkillDivisor);
            string baseAbilityFormula = lpSetter.Text;
            composition.Add(sharedComposer.ComposeBaseAbility(baseAbilityFormula));

            lpSetter = new LocalizationParameterSetter(specificTooltipData.BaseDifficultyFormula);
            lpSetter.SetParam("PAR1", supportSettings.AttributesDivisor);
            lpSetter.SetParam("PAR2", supportSettings.CombatSkillDivisor);
            string formula = lpSetter.Text;
            composition.Add(sharedComposer.ComposeBaseDifficulty(formula));

            // The success text combines three values: PAR1 is the stance recovered, PAR2 the base
            // stance loss and PAR3 the intellect divisor for that loss.
            lpSetter = new LocalizationParameterSetter(specificTooltipData.Success);
            lpSetter.SetParam("PAR1", supportSettings.StanceRecovered);
            // Built here instead of earlier because it is first needed for the base loss below;
            // the same instance is reused for the failure range.
            StanceLossProducer stanceLoss = new StanceLossProducer(supportSettings.MainSettings.StanceLossSettings);
            int baseStanceLoss = stanceLoss.TrickBaseStanceLoss();
            lpSetter.SetParam("PAR2", ReadableValue.NumberToString(baseStanceLoss));
            lpSetter.SetParam("PAR3", supportSettings.MainSettings.StanceLossSettings.TrickLossIntellectDivisor);
            composition.Add(new TooltipElement(lpSetter.Text));

            MinMaxInt rangeMinMaxStanceLoss = stanceLoss.RangeStrikeFailedStanceLoss();
            // The Failure template receives the min–max interval as its single PAR1 value.
            string failureString = ActionTooltipUtils.ComposeText(specificTooltipData.Failure,
                ReadableValue.ValuesInterval(rangeMinMaxStanceLoss.Min, rangeMinMaxStanceLoss.Max));
            composition.Add(new TooltipElement(failureString));
            
            composition.Add(sharedComposer.ComposeFailureDivisorLoss());
            // Shows the base cost from the Feint fatigue setting.
            composition.Add(sharedComposer.ComposeFatigueCost(supportSettings.MainSettings.FatigueCostSettings.Feint));
            composition.Add(sharedComposer.ComposeCooldown(supportSettings.MainSettings.CooldownSettings.Trick));
            // The intro line is followed by two conditions built with 1 as their extra argument,
            // as with other sub-lines in these composers.
            composition.Add(sharedComposer.ComposeUnusableIntro());
            composition.Add(new TooltipElement(specificTooltipData.UnusableIfStanceNotLower, 1));
            composition.Add(new TooltipElement(specificTooltipData.UnusableIfStanceCap, 1));
            return composition;
        }
    }
}
