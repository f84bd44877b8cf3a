/*
 * Builds the Swift Attitude's tooltip: attack modifier, a quickness-based speed factor formula,
 * attack and turn fatigue costs, damage multiplier, active graze alteration, and the
 * unavailable-actions note.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Attitudes.Tooltips.Composers
{
    public class AttitudeTooltipComposerSwift : AttitudeTooltipComposer, IAttitudeTooltipComposer
    {
        [SerializeField]
        private AttitudeAttackModifierFixed attackModifier = default;

        [SerializeField]
        private AttitudeSpeedFactorQuickness speedFactor = default;

        public override TooltipComposition Compose()
        {
            TooltipComposition composition = MakeComposition();

            composition.Add(ComposeAttackModifier(attackModifier.Modifier));

            // The speed line is localized twice. The quickness multiplier fills PAR1 of the Swift
            // formula template, and the resulting text then fills PAR1 of the general speed factor
            // template inside ComposeSpeedFactorAlteration.
            LocalizationParameterSetter ps = new LocalizationParameterSetter(tooltipData.SpeedFactorSwiftFormula);
            ps.SetParam("PAR1", speedFactor.QckMultiplier);

            composition.Add(ComposeSpeedFactorAlteration(ps.Text));

            composition.Add(ComposeFatigueCostAttack(attitude.AttacksFatigueCost));
            composition.Add(ComposeFatigueCostTurn(attitude.TurnFatigueCost));

            composition.Add(ComposeDamage(attitude.DamageMultiplier));

            composition.Add(ComposeGrazedActive(attitude.GrazedReqAlterationActive));
            composition.Add(new TooltipElement(tooltipData.ActionsAvailableMissing));

            return composition;
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
