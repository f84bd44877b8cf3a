/*
 * Turns the strings in ISharedActionTooltipData into TooltipElements and formula strings for the
 * per-action composers. Templates that need a value are filled through ActionTooltipUtils with
 * text formatted by ReadableValue. The formula getters return raw templates; callers pass them
 * back into ComposeBaseAbility or ComposeBaseDifficulty. The only state is the shared data
 * reference, so one instance can serve any number of action composers.
 */
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Composers
{
    public class SharedActionTooltipComposer
    {
        private ISharedActionTooltipData sharedData;

        public SharedActionTooltipComposer(ISharedActionTooltipData sharedData)
        {
            this.sharedData = sharedData;
        }

        /// <summary>
        /// These three getters return unfilled templates, so a caller can use them directly or
        /// substitute its own filled formula.
        /// </summary>
        public string ComposeBaseAbilityWpnAttackFormula()
        {
            return sharedData.BaseAbilityFormulaWpnAttack;
        }

        public string ComposeBaseAbilityShdAttackFormula()
        {
            return sharedData.BaseAbilityFormulaShdAttack;
        }

        public string ComposeBaseDifficultyFormulaAttack()
        {
            return sharedData.BaseDifficultyFormulaAttack;
        }

        /// <summary>
        /// Both title elements pass true as the second argument; the other elements pass an int or
        /// nothing.
        /// </summary>
        public TooltipElement ComposeTitleSummary()
        {
            return new TooltipElement(sharedData.TitleSummary, true);
        }
        
        public TooltipElement ComposeTitleDetail()
        {
            return new TooltipElement(sharedData.TitleDetail, true);
        }

        public TooltipElement ComposeAllActionsConsumption()
        {
            return new TooltipElement(sharedData.AllActionsConsumption);
        }

        public TooltipElement ComposeBaseAbility(string formula)
        {
            return new TooltipElement(ActionTooltipUtils.ComposeText(sharedData.BaseAbility, formula));
        }

        public TooltipElement ComposeBaseDifficulty(string formula)
        {
            return new TooltipElement(ActionTooltipUtils.ComposeText(sharedData.BaseDifficulty, formula));
        }
        
        public TooltipElement ComposeBaseOvercomeResAbility(string formula)
        {
            return new TooltipElement(ActionTooltipUtils.ComposeText(sharedData.BaseOvercomeResAbility, formula));
        }

        public TooltipElement ComposeBaseOvercomeResDifficulty(string formula)
        {
            return new TooltipElement(ActionTooltipUtils.ComposeText(sharedData.BaseOvercomeResDifficulty, formula));
        }

        public TooltipElement ComposeCooldown(int duration)
        {
            return new TooltipElement(ActionTooltipUtils.ComposeText(sharedData.Cooldown,
                ReadableValue.NumberToString(duration)));
        }

        /// <summary>
        /// Formats the damage range with ValuesInterval before it is put into the template.
        /// </summary>
        public TooltipElement SuccesAttackAndRes(int damageMin, int damageMax)
        {
            return new TooltipElement(ActionTooltipUtils.ComposeText(sharedData.SuccesAttackAndRes,
                ReadableValue.ValuesInterval(damageMin, damageMax)));

        }

        public TooltipElement ComposeFailureAttack(int minLoss, int maxLoss)
        {
            return new TooltipElement(ActionTooltipUtils.ComposeText(sharedData.FailureAttack,
                ReadableValue.ValuesInterval(minLoss, maxLoss)));
        }

        /// <summary>
        /// The only failure element built with both an int and a bool, 1 and true.
        /// </summary>
        public TooltipElement ComposeFailureDivisorLoss()
        {
            return new TooltipElement(sharedData.FailureLossDivisor, 1, true);
        }

        public TooltipElement ComposeFatigueCost(int cost)
        {
            return new TooltipElement(ActionTooltipUtils.ComposeText(sharedData.FatigueCost,
                ReadableValue.NumberToString(cost)));
        }
        

        /// <summary>
        /// PAR2 receives the negation of confinedModifier, so a modifier of -3 is shown as 3.
        /// </summary>
        public TooltipElement ComposeNoShieldDifficulty(int baseReduction, int confinedModifier)
        {
            LocalizationParameterSetter lpSetter = new LocalizationParameterSetter(sharedData.NoShieldDifficulty);
            lpSetter.SetParam("PAR1", baseReduction);
            lpSetter.SetParam("PAR2", -confinedModifier);
            return new TooltipElement(lpSetter.Text, 1, true);
        }

        /// <summary>
        /// Both roll-modifier lines use prependPlus, so a positive modifier gets an explicit plus
        /// sign.
        /// </summary>
        public TooltipElement ComposeRollModifierAttack(int modifier)
        {
            return new TooltipElement(ActionTooltipUtils.ComposeText(sharedData.RollModifierAttack,
                ReadableValue.NumberToString(modifier, prependPlus: true)));
        }

        public TooltipElement ComposeRollModifierOvercomeRes(int modifier)
        {
            return new TooltipElement(ActionTooltipUtils.ComposeText(sharedData.RollModifierOvercomeRes,
                ReadableValue.NumberToString(modifier, prependPlus: true)));
        }

        public TooltipElement ComposeUndisturbedAutoSuccess()
        {
            return new TooltipElement(sharedData.UndisturbedAutoSuccess);
        }

        public TooltipElement ComposeUnusableIntro()
        {
            return new TooltipElement(sharedData.UnusableIntro);
        }

        public TooltipElement ComposeUnusableIfOffensiveFocus()
        {
            return new TooltipElement(sharedData.UnusableIfOffensiveFocus, 1);
        }

        public TooltipElement ComposeUnusableIfReachSupDenied()
        {
            return new TooltipElement(sharedData.UnusableIfReachSupDenied, 1);
        }
    }
}
