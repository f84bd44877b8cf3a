/*
 * Builds the defensive-focus tooltip. A summary with the all-actions consumption note comes first,
 * then effect lines filled from DefenseFocusSettings. After that come the fatigue cost with an
 * indented explanation, and an indented list of conditions under which the action cannot be used.
 * The configuration object is read once at the start of Compose and reused for every number, and
 * no subtitle is given to the composition.
 */
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Combat.Fighters.ActionStatus;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Composers
{
    public class ActionTooltipComposerDefensiveFocus : IActionTooltipComposer
    {
        private SharedActionTooltipComposer sharedComposer;
        private IDefensiveFocusActionTooltipData specificTooltipData;
        private IActionSupportData supportSettings;
        
        private string title;

        public ActionTooltipComposerDefensiveFocus(
            string actionName,
            SharedActionTooltipComposer sharedComposer,
            IDefensiveFocusActionTooltipData specificTooltipData,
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
            // Fetched once so every effect line below reads from the same configuration object.
            IDefenseFocusConfiguration dfsConfig = supportSettings.MainSettings.DefenseFocusSettings;

            //data
            tooltip.Add(sharedComposer.ComposeTitleSummary());
            tooltip.Add(specificTooltipData.Summary);
            tooltip.Add(sharedComposer.ComposeAllActionsConsumption());

            //Head details
            tooltip.Add(sharedComposer.ComposeTitleDetail());

            //Effects
            string bonusPerActionText = ActionTooltipUtils.ComposeText(specificTooltipData.Effect, ReadableValue.NumberToString(dfsConfig.BonusPerAction, true));
            // The per-action bonus is formatted with NumberToString(…, true), while the morale
            // threshold further down uses false, so the two numbers may render differently;
            // ComposeText fills the single slot of the Effect text.
            tooltip.Add(new TooltipElement(bonusPerActionText));


            // The base and attacked speed factors go into PAR1 and PAR2 as raw values, without
            // passing through ReadableValue formatting.
            var paramSetter = new LocalizationParameterSetter(specificTooltipData.SpeedFactorReduction);
            paramSetter.SetParam("PAR1", dfsConfig.SpeedFactorBase);
            paramSetter.SetParam("PAR2", dfsConfig.SpeedFactorAttacked);

            tooltip.Add(new TooltipElement(paramSetter.Text));


            // Impetus loss and its discipline difficulty fill the morale-reduction text the same
            // way, again unformatted.
            var parMor = new LocalizationParameterSetter(specificTooltipData.MoraleReduction);
            parMor.SetParam("PAR1", dfsConfig.ImpetusLoss);
            parMor.SetParam("PAR2", dfsConfig.ImpetusLossDisciplineDifficulty);
            tooltip.Add(new TooltipElement(parMor.Text));



            // The cost shown is the attacked variant from FatigueCostSettings; the explanation
            // after it uses level 1 and a true flag, the same constructor form used for the
            // undisturbed note in the recover composer.
            tooltip.Add(sharedComposer.ComposeFatigueCost(supportSettings.MainSettings.FatigueCostSettings.DefensiveFocusAttacked));
            tooltip.Add(new TooltipElement(specificTooltipData.FatigueExplanation, 1, true));

            tooltip.Add(sharedComposer.ComposeUnusableIntro());

            string moraleCond = ActionTooltipUtils.ComposeText(specificTooltipData.UnusableIfMorale,
                ReadableValue.NumberToString(0, false));

            // The morale condition is filled with a fixed 0 rather than a setting; level 1 places
            // it under the unusable intro added just before.
            tooltip.Add(new TooltipElement(moraleCond, 1));

            tooltip.Add(sharedComposer.ComposeUnusableIfOffensiveFocus());

            return tooltip;
        }
    }
}
