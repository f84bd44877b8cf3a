/*
 * Builds the prepare-attack tooltip. A five-line summary comes first, then the ability formula
 * from tooltip data and a base difficulty from PrepareAttackSettings. Next come the auto-success
 * note, a success line and a malus line filled from that configuration, and finally fatigue,
 * cooldown and one indented condition that blocks the action. The configuration is read once into
 * a local at the start of Compose.
 */
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Combat.Fighters.ActionStatus;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Composers
{
    public class ActionTooltipComposerPrepareAttack : IActionTooltipComposer
    {
        private SharedActionTooltipComposer sharedComposer;
        private IPrepareAttackActionTooltipData specificTooltipData;
        private IActionSupportData supportSettings;

        private string title;

        public ActionTooltipComposerPrepareAttack(
            string actionName,
            SharedActionTooltipComposer sharedComposer,
            IPrepareAttackActionTooltipData specificTooltipData,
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
            // Read once so all parameters below come from the same configuration object.
            IPrepareAttackConfiguration prepAtkConf = supportSettings.MainSettings.PrepareAttackSettings;

            //data
            tooltip.Add(sharedComposer.ComposeTitleSummary());
            tooltip.Add(specificTooltipData.SummarySuccess);
            tooltip.Add(specificTooltipData.SummaryDefense);
            // The all-actions consumption note sits between the defense and fatigue summary lines,
            // so summary order depends on this call staying here.
            tooltip.Add(sharedComposer.ComposeAllActionsConsumption());
            tooltip.Add(specificTooltipData.SummaryFatigue);
            tooltip.Add(specificTooltipData.SummaryInterruption);

            //head details
            tooltip.Add(sharedComposer.ComposeTitleDetail());

            
            string ability = specificTooltipData.BaseAbilityFormula;
            tooltip.Add(sharedComposer.ComposeBaseAbility(ability));

            // Unlike the attack composers, the difficulty here is a configured number turned into
            // text, not a formula.
            string difficulty = ReadableValue.NumberToString(prepAtkConf.BaseDifficulty, false);
            tooltip.Add(sharedComposer.ComposeBaseDifficulty(difficulty));

            tooltip.Add(sharedComposer.ComposeUndisturbedAutoSuccess());

            // The bonus per action and its discipline divisor fill PAR1 and PAR2 of the success
            // text as raw values.
            var paramSetter = new LocalizationParameterSetter(specificTooltipData.Success);
            paramSetter.SetParam("PAR1", prepAtkConf.BonusPerAction);
            paramSetter.SetParam("PAR2", prepAtkConf.BonusDisciplineDivisor);
            tooltip.Add(new TooltipElement(paramSetter.Text));

            
            var parMal = new LocalizationParameterSetter(specificTooltipData.Malus);
            parMal.SetParam("PAR1", prepAtkConf.MaxDefenseMalus);
            parMal.SetParam("PAR2", prepAtkConf.MalusDisciplineDivisor);
            // Subtracting 1 turns the cost multiplier into the extra fraction above the base cost
            // before percentage formatting; a multiplier of 1.5 gives 0.5, and 1 gives 0.
            string fatigueIncrement = ReadableValue.ReadablePercentage(supportSettings.MainSettings.PrepareAttackSettings.FatigueCostMultiplier - 1, false);
            parMal.SetParam("PAR3", fatigueIncrement);
            tooltip.Add(new TooltipElement(parMal.Text));


            // Fatigue and cooldown both use the PrepareAttack entries of their settings.
            tooltip.Add(sharedComposer.ComposeFatigueCost(supportSettings.MainSettings.FatigueCostSettings.PrepareAttack));
            tooltip.Add(sharedComposer.ComposeCooldown(supportSettings.MainSettings.CooldownSettings.PrepareAttack));

            //unusablility
            tooltip.Add(sharedComposer.ComposeUnusableIntro());
            // The one condition line is added after the intro, which is required for it to read as
            // part of that list.
            tooltip.Add(sharedComposer.ComposeUnusableIfReachSupDenied());


            return tooltip;
        }
    }
}
