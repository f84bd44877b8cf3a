/*
 * Builds the Forceful Attitude's tooltip from its fixed attack modifier and the Attitude's attack
 * fatigue cost, damage multiplier and active graze alteration, ending with the unavailable-actions
 * note; no speed or turn fatigue lines are shown.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Combat.Attitudes.Tooltips.Composers
{
    public class AttitudeTooltpComposerForceful : AttitudeTooltipComposer, IAttitudeTooltipComposer
    {
        /// <summary>
        /// This must be the same asset as the Attitude's own attack strategy for the printed
        /// modifier to match combat.
        /// </summary>
        [SerializeField]
        private AttitudeAttackModifierFixed attackModifier = default;

        public override TooltipComposition Compose()
        {
            TooltipComposition composition = MakeComposition();

            composition.Add(ComposeAttackModifier(attackModifier.Modifier));

            composition.Add(ComposeFatigueCostAttack(attitude.AttacksFatigueCost));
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
