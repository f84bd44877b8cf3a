/*
 * Builds the Careful Attitude's tooltip: attack modifier, defense modifier, a fixed speed factor
 * change, the passive graze alteration, and the shared note about unavailable actions.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Combat.Attitudes.Tooltips.Composers
{
    public class AttitudeTooltipComposerCareful : AttitudeTooltipComposer, IAttitudeTooltipComposer
    {
        /// <summary>
        /// The numbers come from these fixed strategy assets, not from the Attitude, so they should
        /// point at the same assets the Attitude uses or the tooltip will show different numbers.
        /// </summary>
        [SerializeField]
        private AttitudeAttackModifierFixed attackModifier = default;

        [SerializeField]
        private AttitudeSpeedFactorFixed speedFactor = default;
        public override TooltipComposition Compose()
        {
            TooltipComposition composition = MakeComposition();

            composition.Add(ComposeAttackModifier(attackModifier.Modifier));
            composition.Add(ComposeDefenseModifier(attitude.DefenseModifier));

            string formula = ReadableValue.NumberToString(speedFactor.Modifier, true);
            composition.Add(ComposeSpeedFactorAlteration(formula));

            int grazedPassive = attitude.GrazedReqAlterationPassive;
            composition.Add(ComposeGrazedPassive(grazedPassive));

            composition.Add(new TooltipElement(tooltipData.ActionsAvailableMissing));

            return composition;
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
