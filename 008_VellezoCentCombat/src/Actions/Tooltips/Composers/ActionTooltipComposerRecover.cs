/*
 * Builds the recover tooltip from IRecoverActionTooltipData and IActionSupportDataRecover. It
 * shows summary success and undisturbed lines, then an ability formula and a difficulty from
 * BaseModifier, and the auto-success note. These are followed by the recovered-quantity lines, the
 * fatigue-level malus, a bonus for consecutive failures, a stance-loss note and the fatigue cost.
 */
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Composers
{
    public class ActionTooltipComposerRecover : IActionTooltipComposer
    {
        private SharedActionTooltipComposer sharedComposer;
        private IRecoverActionTooltipData specificTooltipData;
        private IActionSupportDataRecover supportSettings;

        private string title;

        public ActionTooltipComposerRecover(
            string actionName,
            SharedActionTooltipComposer sharedComposer,
            IRecoverActionTooltipData specificTooltipData,
            IActionSupportDataRecover supportSettings)
        {
            this.sharedComposer = sharedComposer;
            this.specificTooltipData = specificTooltipData;
            this.supportSettings = supportSettings;
            this.title = actionName;
        }

        public TooltipComposition Compose()
        {
            var tooltip = new TooltipComposition(title);

            //Head
            tooltip.Add(sharedComposer.ComposeTitleSummary());
            tooltip.Add(specificTooltipData.SummarySuccess);
            tooltip.Add(specificTooltipData.SummaryUndisturbed);


            tooltip.Add(sharedComposer.ComposeTitleDetail());

            string ability = specificTooltipData.BaseAbilityFormula;
            tooltip.Add(sharedComposer.ComposeBaseAbility(ability));

            // The configured BaseModifier is shown as the base difficulty, formatted without a
            // sign (flag false).
            string difficulty = ReadableValue.NumberToString(supportSettings.BaseModifier, false);
            tooltip.Add(sharedComposer.ComposeBaseDifficulty(difficulty));

            tooltip.Add(sharedComposer.ComposeUndisturbedAutoSuccess());



            var paramSetter = new LocalizationParameterSetter(specificTooltipData.Success);
            // The base recovered quantity and its divisor fill PAR1 and PAR2 of the success text
            // as raw values.
            paramSetter.SetParam("PAR1", supportSettings.RecoveredQtyBase);
            paramSetter.SetParam("PAR2", supportSettings.RecoveredQtyCrdDivisor);
            tooltip.Add(new TooltipElement(paramSetter.Text));

            //Undisturbed specifies
            var parUdRcQty = new LocalizationParameterSetter(specificTooltipData.UndisturbedRecoveredQty);
            parUdRcQty.SetParam("PAR1", supportSettings.UndisturbedRecoveredQtyBase);
            // PAR2 here is the literal 2 formatted through NumberToString, not a setting.
            parUdRcQty.SetParam("PAR2", ReadableValue.NumberToString(2));
            // Level 1 with the true flag sets the undisturbed detail under the success line.
            tooltip.Add(new TooltipElement(parUdRcQty.Text,1, true));

            string fatigueMalus = ActionTooltipUtils.ComposeText(specificTooltipData.FatigueMalus,
                ReadableValue.NumberToString(supportSettings.FatigueLevelMalus));

            // Level 1 keeps the malus line grouped with the undisturbed detail above.
            tooltip.Add(new TooltipElement(fatigueMalus, 1));


            // The failure bonus is formatted with the sign flag true, unlike the malus above.
            string consecFailureBonus = ActionTooltipUtils.ComposeText(specificTooltipData.ConsecutiveFailures,
                ReadableValue.NumberToString(supportSettings.BonusForFailure, true));

            tooltip.Add(new TooltipElement(consecFailureBonus));

            // Fixed text with no parameters.
            tooltip.Add(new TooltipElement(specificTooltipData.StanceLossesMalus));

            tooltip.Add(sharedComposer.ComposeFatigueCost(supportSettings.MainSettings.FatigueCostSettings.Recover));

            return tooltip;
        }
    }
}
