/*
 * Builds the tooltip for a strike aimed at one body part. It fills localized templates with
 * settings values and the target's multipliers. Elements are added in a fixed order: summary,
 * detail title, ability and difficulty formulas, armor bypass, and hit and damage lines. After
 * those come the graze and failure lines and the fatigue cost. The isSoftSpot flag adds a
 * roll-modifier line and a damage-bonus line, and it also selects which armor-bypass settings fill
 * the bypass text. SharedActionTooltipComposer supplies the lines common to several actions, while
 * specificTooltipData supplies the strike-only templates.
 */
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Combat.StanceLoss;
using Vellezo.Cent.Combat.Armor;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Composers
{
    public class ActionTooltipComposerStrike : IActionTooltipComposer
    {
        private SharedActionTooltipComposer sharedComposer;
        private IStrikeSubActionTooltipData specificTooltipData;
        private IActionSupportDataStrike supportSettings;
        /// <summary>
        /// Target body part; its name and its stance, health and fatigue multipliers are written
        /// into the tooltip.
        /// </summary>
        private IBodyPart bpTarget;
        /// <summary>
        /// Chosen by the caller. It toggles the roll-modifier and damage-bonus lines and selects
        /// the soft-spot armor-bypass values.
        /// </summary>
        private bool isSoftSpot;
        private string title;

        public ActionTooltipComposerStrike(string actionName, SharedActionTooltipComposer sharedComposer,
            IStrikeSubActionTooltipData specificTooltipData, IActionSupportDataStrike supportSettings,
                IBodyPart bpTarget, bool isSoftSpot)
        {
            this.sharedComposer = sharedComposer;
            this.specificTooltipData = specificTooltipData;
            this.supportSettings = supportSettings;
            this.bpTarget = bpTarget;
            this.isSoftSpot = isSoftSpot;
            this.title = actionName;
        }

        public TooltipComposition Compose()
        {
            // The body part name is given as the second argument alongside the action title.
            TooltipComposition composition = new TooltipComposition(this.title, bpTarget.BodyPartName);
            composition.Add(sharedComposer.ComposeTitleSummary());
            composition.Add(specificTooltipData.SummarySuccess);
            composition.Add(specificTooltipData.SummarySuccessWound);
            composition.Add(specificTooltipData.SummaryFailure);
            composition.Add(sharedComposer.ComposeTitleDetail());
            string baseAbilityFormula = sharedComposer.ComposeBaseAbilityWpnAttackFormula();
            composition.Add(sharedComposer.ComposeBaseAbility(baseAbilityFormula));
            string baseDifficultyFormula = sharedComposer.ComposeBaseDifficultyFormulaAttack();
            composition.Add(sharedComposer.ComposeBaseDifficulty(baseDifficultyFormula));
            // The literal 12 is passed as the base reduction. The confined-space modifier is
            // negated inside ComposeNoShieldDifficulty.
            composition.Add(sharedComposer.ComposeNoShieldDifficulty(12, supportSettings.MainSettings.SpatialSettings.ShieldlessConfinedSpaceModifier));
            
            if (isSoftSpot)
            {
                composition.Add(sharedComposer.ComposeRollModifierAttack(supportSettings.SoftSpotBaseAttackModifier));
            }
            // PAR1 and PAR2 are filled from one of two settings pairs, chosen together by
            // isSoftSpot, so both values always come from the same mode.
            LocalizationParameterSetter lpSetter = new LocalizationParameterSetter(specificTooltipData.BypassArmor);

            IArmorBypassConfiguration settings = supportSettings.ArmorBypassSettings;
            lpSetter.SetParam("PAR1", (isSoftSpot) ? settings.SoftSpotUnskilledLevel : settings.NormalUnskilledLevel);
            lpSetter.SetParam("PAR2", (isSoftSpot) ? settings.SoftSpotSkillPointDivisor : settings.NormalSkillPointDivisor);
            composition.Add(new TooltipElement(lpSetter.Text));
            composition.Add(new TooltipElement(specificTooltipData.Success));

            // Created for each Compose call from the stance-loss settings; it is used only near
            // the end, for the failed-strike loss range.
            StanceLossProducer stanceLoss = new StanceLossProducer(supportSettings.MainSettings.StanceLossSettings);
            composition.Add(new TooltipElement(specificTooltipData.HardpressedDamage, 1));
            lpSetter = new LocalizationParameterSetter(specificTooltipData.HardpressedDamageByBp);
            lpSetter.SetParam("PAR1", bpTarget.BodyPartName);
            // The stance multiplier is shown as a percentage without a leading plus sign.
            lpSetter.SetParam("PAR2", ReadableValue.ReadablePercentage(bpTarget.StanceDamageMultiplier, prependPlus: false));
            composition.Add(new TooltipElement(lpSetter.Text, 1));

            // The Hit template gets the defender stance divisor from the wound settings as its
            // PAR1.
            string hit = ActionTooltipUtils.ComposeText(specificTooltipData.Hit, 
                ReadableValue.NumberToString(supportSettings.WoundSettings.DefenderStanceDivisor));
            composition.Add(new TooltipElement(hit));
            composition.Add(new TooltipElement(specificTooltipData.HitDamage, 1));
            if (isSoftSpot)
            {
                LocalizationParameterSetter lpSetterSoftSpot = new LocalizationParameterSetter(specificTooltipData.HitDamageSoftSpotBonus);
                lpSetterSoftSpot.SetParam("PAR1", ReadableValue.NumberToString(supportSettings.SoftSpotDamageBonus, prependPlus: true));
                composition.Add(new TooltipElement(lpSetterSoftSpot.Text, 1));
            }

            lpSetter = new LocalizationParameterSetter(specificTooltipData.HitDamageByBp);
            lpSetter.SetParam("PAR1", bpTarget.BodyPartName);
            lpSetter.SetParam("PAR2", ReadableValue.ReadablePercentage(bpTarget.HealthDamageMultiplier, prependPlus: false));
            composition.Add(new TooltipElement(lpSetter.Text, 1));
            

            // fatigue damage from the body part accessory is only displayed if it does something
            if (bpTarget.FatigueDamageMultiplier > 0)
            {
                
                lpSetter = new LocalizationParameterSetter(specificTooltipData.FatigueDamageByBp);
                lpSetter.SetParam("PAR1", bpTarget.BodyPartName);
                lpSetter.SetParam("PAR2", ReadableValue.ReadableConditionalDecimal(bpTarget.FatigueDamageMultiplier));
                composition.Add(new TooltipElement(lpSetter.Text, 1));
            }

            // The graze template takes three raw settings values: the attack-modifier requirement
            // and the stance and damage divisors.
            lpSetter = new LocalizationParameterSetter(specificTooltipData.Grazed);
            lpSetter.SetParam("PAR1", supportSettings.GrazeSettings.AttackModifierRequirement);
            lpSetter.SetParam("PAR2", supportSettings.GrazeSettings.GrazedStanceDivisor);
            lpSetter.SetParam("PAR3", supportSettings.GrazeSettings.GrazedDamageDivisor);
            composition.Add(new TooltipElement(lpSetter.Text));

            // Min and Max of the range are formatted by the shared composer into the failure line.
            MinMaxInt rangeMinMaxStanceLoss = stanceLoss.RangeStrikeFailedStanceLoss();
            composition.Add(sharedComposer.ComposeFailureAttack(rangeMinMaxStanceLoss.Min, rangeMinMaxStanceLoss.Max));
            composition.Add(sharedComposer.ComposeFailureDivisorLoss());
            // Shows the base Strike cost from settings only. The stance, attitude and effect
            // adjustments that ActionSupport applies are not reflected here.
            composition.Add(sharedComposer.ComposeFatigueCost(supportSettings.MainSettings.FatigueCostSettings.Strike));
            return composition;
        }
    }
}
