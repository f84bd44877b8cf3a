/*
 * Builds the feint sub-action tooltip in the same layout as the bash composer. It adds a
 * damage-reduction line tied to stance-lack thresholds and a branch that replaces the failure
 * details with a single safe-failure line when a failed feint costs no stance. It takes
 * IActionSupportDataFeint, which carries DamageReduction and the two stance-lack values on top of
 * the main settings. The constructor copies title, subtitle, sub-action data and stance-abater
 * text out of the sub-action type, and Compose reads all numbers when it runs.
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
    public class ActionTooltipComposerFeint : IActionTooltipComposer
    {
        private SharedActionTooltipComposer sharedComposer;

        private IFeintSubActionTooltipData specificTooltipData;
        private IActionSupportDataFeint supportSettings;
        private ISubSupportDataStanceAbater subFeintSupportData;

        private IStanceAbaterTooltipData stanceAbaterTooltipData;

        
        private string title;
        private string subTitle;

        public ActionTooltipComposerFeint(
            string actionName,
            SharedActionTooltipComposer sharedComposer,
            IFeintSubActionTooltipData specificTooltipData,
            IActionSupportDataFeint supportSettings,
            SubActionTypeStanceAbater subFeintActionType)
        {
            this.sharedComposer = sharedComposer;
            this.specificTooltipData = specificTooltipData;
            this.supportSettings = supportSettings;
            this.title = actionName;
            // Copied out of the sub-action type so Compose only works with the stored fields.
            this.subFeintSupportData = subFeintActionType.SubActionData;
            this.stanceAbaterTooltipData = subFeintActionType.StanceAbaterTooltipData;
            this.subTitle = subFeintActionType.Description;
        }

        public TooltipComposition Compose()
        {
            var tooltip = new TooltipComposition(title, subTitle);



            //Data
            tooltip.Add(sharedComposer.ComposeTitleSummary());
            tooltip.Add(stanceAbaterTooltipData.SummarySuccess);
            // Feint has an extra reduction line between the shared success line and its resisted
            // line.
            tooltip.Add(specificTooltipData.SummaryReduction);
            tooltip.Add(specificTooltipData.SummaryResisted);
            tooltip.Add(stanceAbaterTooltipData.SummaryFailure);

            //Head details
            tooltip.Add(sharedComposer.ComposeTitleDetail());

            // Feint uses the weapon-attack ability formula, where bash uses the shield-attack one.
            string ability = sharedComposer.ComposeBaseAbilityWpnAttackFormula();
            tooltip.Add(sharedComposer.ComposeBaseAbility(ability));

            string difficulty = sharedComposer.ComposeBaseDifficultyFormulaAttack();
            tooltip.Add(sharedComposer.ComposeBaseDifficulty(difficulty));

            // Same literal 12 and confined-space modifier as the bash tooltip.
            tooltip.Add(sharedComposer.ComposeNoShieldDifficulty(12, supportSettings.MainSettings.SpatialSettings.ShieldlessConfinedSpaceModifier));

            tooltip.Add(sharedComposer.ComposeBaseOvercomeResAbility(specificTooltipData.BaseOvercomeResFormulaAbility));
            tooltip.Add(sharedComposer.ComposeBaseOvercomeResDifficulty(specificTooltipData.BaseOvercomeResFormulaDifficulty));

            // Zero modifiers are skipped, as in bash; any other value, negative included, adds a
            // line.
            if (subFeintSupportData.AttackRollModifier != 0)
            {
                tooltip.Add(sharedComposer.ComposeRollModifierAttack(subFeintSupportData.AttackRollModifier));
            }
            if (subFeintSupportData.OvercomeResRollModifier != 0)
            {
                tooltip.Add(sharedComposer.ComposeRollModifierOvercomeRes(subFeintSupportData.OvercomeResRollModifier));
            }


            // The producer's feint-specific range methods are used here, so the numbers differ
            // from the bash ranges even with the same settings.
            var stanceLossProducer = new StanceLossProducer(supportSettings.MainSettings.StanceLossSettings);
            MinMaxInt stanceLoss = stanceLossProducer.RangeFeintStanceLoss(subFeintSupportData);

            tooltip.Add(sharedComposer.SuccesAttackAndRes(stanceLoss.Min, stanceLoss.Max));


            //Resolution differnciated damage
            var paramSetterDamageDif = new LocalizationParameterSetter(specificTooltipData.FeintDamageReduction);
            // Four parameters: PAR1 is DamageReduction and PAR3 twice that, while PAR2 and PAR4
            // are 100 minus the moderate and severe stance-lack values. For example,
            // DamageReduction 10, StanceModerateLack 30 and StanceSevereLack 60 give 10, 70, 20
            // and 40.
            paramSetterDamageDif.SetParam("PAR1", supportSettings.DamageReduction);
            paramSetterDamageDif.SetParam("PAR2", (100 - supportSettings.StanceModerateLack));
            paramSetterDamageDif.SetParam("PAR3", supportSettings.DamageReduction * 2);
            paramSetterDamageDif.SetParam("PAR4", (100 - supportSettings.StanceSevereLack));

            // Added at level 1 so it sits under the success line before it.
            tooltip.Add(new TooltipElement(paramSetterDamageDif.Text, 1));




            MinMaxInt stanceLossFailed = stanceLossProducer.RangeFeintFailedStanceLoss(subFeintSupportData);

            // Only Max is checked: a failed range whose maximum is 0 shows the single FailureSafe
            // line instead of both the failure range and the divisor line, whatever Min holds.
            if (stanceLossFailed.Max == 0)
            {
                tooltip.Add(new TooltipElement(specificTooltipData.FailureSafe));
            }
            else
            {
                tooltip.Add(sharedComposer.ComposeFailureAttack(stanceLossFailed.Min, stanceLossFailed.Max));


                tooltip.Add(sharedComposer.ComposeFailureDivisorLoss());

            }

            //CommonParam
            string coeffPerc = ReadableValue.ReadablePercentage(supportSettings.MainSettings.StanceLossSettings.FeintResistedCoeff, false);

            // Feint has only one resisted coefficient, so it is formatted as a percentage and
            // filled through ComposeText rather than named parameters.
            string resistedText = ActionTooltipUtils.ComposeText(specificTooltipData.Resisted, coeffPerc);
            tooltip.Add(new TooltipElement(resistedText));

            //Fatigue
            tooltip.Add(sharedComposer.ComposeFatigueCost(supportSettings.MainSettings.FatigueCostSettings.Feint));

            return tooltip;
        }
    }
}
