/*
 * Base for assets that build an Attitude's tooltip: a title taken from the Attitude's localized
 * name, plus lines made by filling the PAR1 placeholder of a localized template from
 * AttitudeTooltipData. Subclasses implement Compose by calling MakeComposition first and then
 * adding the lines that apply to their Attitude. The order of their Add calls is the order in
 * which the lines appear.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Combat.Attitudes.Tooltips.Data;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Attitudes.Tooltips.Composers
{
    public abstract class AttitudeTooltipComposer : ScriptableObject, IAttitudeTooltipComposer
    {
        [SerializeField]
        protected AttitudeTooltipData tooltipData = default;

        /// <summary>
        /// Source of the flat values (defense, fatigue, damage, graze) that subclasses print;
        /// attack and speed values come from strategy assets that the subclasses hold themselves.
        /// </summary>
        [SerializeField]
        protected Attitude attitude = default;

        public abstract TooltipComposition Compose();

        protected TooltipComposition MakeComposition()
        {
            return new TooltipComposition(attitude.AttitudeName);
        }

        protected TooltipElement ComposeAttackModifier(int modifier)
        {
            // Attack and active graze values go through NumberToString with the flag set to true,
            // while defense and fatigue use false, so the two groups may be formatted differently.
            string number = ReadableValue.NumberToString(modifier, true);
            LocalizationParameterSetter ps = new LocalizationParameterSetter(tooltipData.AttackModifier);
            ps.SetParam("PAR1", number);

            return new TooltipElement(ps.Text);
        }

        protected TooltipElement ComposeDefenseModifier(int modifier)
        {
            string number = ReadableValue.NumberToString(modifier, false);
            LocalizationParameterSetter ps = new LocalizationParameterSetter(tooltipData.DefenseModifier);
            ps.SetParam("PAR1", number);

            return new TooltipElement(ps.Text);
        }

        protected TooltipElement ComposeSpeedFactorAlteration(string formula)
        {
            // The formula arrives already formatted, so each subclass decides whether it is a
            // plain number or a nested localized formula.
            LocalizationParameterSetter ps = new LocalizationParameterSetter(tooltipData.SpeedFactor);
            ps.SetParam("PAR1", formula);

            return new TooltipElement(ps.Text);
        }

        protected TooltipElement ComposeFatigueCostAttack(int cost)
        {
            LocalizationParameterSetter ps = new LocalizationParameterSetter(tooltipData.FatigueIncrementAttack);
            ps.SetParam("PAR1", ReadableValue.NumberToString(cost, false));

            return new TooltipElement(ps.Text);
        }

        protected TooltipElement ComposeFatigueCostTurn(int cost)
        {
            LocalizationParameterSetter ps = new LocalizationParameterSetter(tooltipData.FatigueIncrementTurn);
            ps.SetParam("PAR1", ReadableValue.NumberToString(cost, false));

            return new TooltipElement(ps.Text);
        }

        protected TooltipElement ComposeDamage(float damageMultiplier)
        {
            LocalizationParameterSetter ps = new LocalizationParameterSetter(tooltipData.DamageAlteration);
            // The multiplier is shown through ReadablePercentage rather than as a raw float.
            ps.SetParam("PAR1", ReadableValue.ReadablePercentage(damageMultiplier, false));

            return new TooltipElement(ps.Text);
        }

        protected TooltipElement ComposeGrazedActive(int grazedAttackModifierReqActive)
        {
            string number = ReadableValue.NumberToString(grazedAttackModifierReqActive, true);
            LocalizationParameterSetter ps = new LocalizationParameterSetter(tooltipData.GrazedActive);
            ps.SetParam("PAR1", number);

            return new TooltipElement(ps.Text);
        }

        protected TooltipElement ComposeGrazedPassive(int grazedAttackModifierReqPassive)
        {
            LocalizationParameterSetter ps = new LocalizationParameterSetter(tooltipData.GrazedPassive);
            // Unlike the other lines, the integer is passed to SetParam as it is, not formatted by
            // ReadableValue.
            ps.SetParam("PAR1", grazedAttackModifierReqPassive);

            return new TooltipElement(ps.Text);
        }

        protected virtual void OnValidate()
        {

        }
    }
}
