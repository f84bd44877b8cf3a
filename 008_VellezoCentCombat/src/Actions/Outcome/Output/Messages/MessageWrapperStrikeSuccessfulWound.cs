/*
 * Reports a wounding strike as one or two phases. The first is a Success phase with the primary
 * roll and a grazed or hit quick message. Its log holds the success text, the roll line, a hit
 * line with the margin detail and, for a graze, the graze formula. The armor check decides the
 * rest. When the outcome is Free, the damage line joins the first phase. Otherwise a second phase
 * carries the damage line and an armor line, with a bypass roll when the outcome is Roll, and any
 * other outcome throws.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Actions.Wounding;
using Vellezo.Cent.Combat.Armor;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperStrikeSuccessfulWound : MessageWrapper
    {
        public MessageWrapperStrikeSuccessfulWound(IBasicFailableMessageContainer basicMsgContainer,
            IWoundableMessageContainer woundableMsgContainer, StrikeSuccessfulWound data)
        {
            phasesOutput = new List<ActionPhaseOutput>();

            var roll = new ActionRollOutput(basicMsgContainer.PrimaryRollTitle, data.RollData);

            // True when the strike only grazed; false selects the full-hit quick message.
            bool grazedOrHit = data.GrazeData.IsGrazed;
            var quickMsg = grazedOrHit
                           ? woundableMsgContainer.QuickGrazed
                           : woundableMsgContainer.QuickHit;

            var nextPhase = new ActionPhaseOutput(quickMsg, OutcomeMessageType.Success) { Roll = roll };

            string logSuccess = ComposeLogSuccess(basicMsgContainer.PrimarySuccess.LogMessage, data);
            nextPhase.AddLogEntry(logSuccess);

            string logRoll = ComposeLogRoll(basicMsgContainer.PrimaryRollTitle, basicMsgContainer.LogPrimaryRoll,
                data.RollData);
            nextPhase.AddLogEntry(logRoll);

            // Same two-step composition as the non-wounding strike, but the comparison passed is
            // ">".
            string logAttackMarginDetail = ComposeLogAttackMarginDetail(woundableMsgContainer.LogAttackMarginDetail,
                data.RollData, data.WoundData);
            string logHit = ComposeLogHit(woundableMsgContainer.LogHit, logAttackMarginDetail);
            nextPhase.AddLogEntry(logHit);

            var armorOutcomeType = data.ArmorBypassData.OutcomeType;
            string logDamage;

            // The graze line follows the hit line and appears only for a graze.
            if (grazedOrHit)
            {
                var logOnlyGrazed = ComposeLogGrazed(woundableMsgContainer.LogOnlyGrazed,
                                    woundableMsgContainer.LogGrazedDetail,
                                    data.GrazeData);
                nextPhase.AddLogEntry(logOnlyGrazed);
            }

            // The damage line is composed once here. It is later placed either at the end of the
            // first phase or first in the armor phase's log.
            logDamage = ComposeLogDamage(woundableMsgContainer.LogDamage, data.DamageData);

            // The first phase is added before the armor branch, so it comes before any armor phase
            // in the list.
            phasesOutput.Add(nextPhase);

            // Free: no armor phase is created, and the damage line closes the first phase's log.
            if (armorOutcomeType == PotentialOutcomes.Free)
            {
                nextPhase.AddLogEntry(logDamage);
            }
            else
            {
                string logArmorHit;
                ActionPhaseOutput armorPhase;

                // Impossible: the armor-hit quick message and log show the armor's effective
                // reduction. No roll is attached, so the log's ROLL parameter is an empty string.
                if (armorOutcomeType == PotentialOutcomes.Impossible)
                {
                    armorPhase = new ActionPhaseOutput(
                        ComposeQuickArmorHit(woundableMsgContainer.ArmorHit.QuickMessage,
                            data.DamageData),
                        OutcomeMessageType.Failure);

                    logArmorHit = ComposeLogArmorHit(woundableMsgContainer.ArmorHit.LogMessage, 
                        string.Empty, data.DamageData);

                    armorPhase.AddLogEntry(logDamage);
                    armorPhase.AddLogEntry(logArmorHit);
                }
                else if (armorOutcomeType == PotentialOutcomes.Roll)
                {
                    // Roll: the bypass roll is shown on the armor phase. Its roll line is composed
                    // first so it can be embedded as ROLL in either armor log template.
                    var rollOutput = new ActionRollOutput(woundableMsgContainer.ArmorBypassRollTitle,
                        data.ArmorBypassData.BypassRoll);

                    string logArmorBypassRoll = ComposeLogRoll(
                        woundableMsgContainer.ArmorBypassRollTitle,
                        woundableMsgContainer.LogArmorBypassRoll,
                        data.ArmorBypassData.BypassRoll);

                    // A bypass gives a Success phase with the ArmorBypassed texts. A failed bypass
                    // gives a Failure phase with the ArmorHit texts and the reduction amount.
                    if (data.ArmorBypassData.IsBypassed)
                    {
                        armorPhase = new ActionPhaseOutput(woundableMsgContainer.ArmorBypassed.QuickMessage,
                            OutcomeMessageType.Success);

                        logArmorHit = ComposeLogArmorBypassed(
                            woundableMsgContainer.ArmorBypassed.LogMessage,
                            logArmorBypassRoll);
                    }
                    else
                    {
                        armorPhase = new ActionPhaseOutput(
                            ComposeQuickArmorHit(
                                woundableMsgContainer.ArmorHit.QuickMessage,
                                data.DamageData),
                            OutcomeMessageType.Failure);

                        logArmorHit = ComposeLogArmorHit(
                            woundableMsgContainer.ArmorHit.LogMessage,
                            logArmorBypassRoll,
                            data.DamageData);
                    }

                    // Both bypass branches share the roll display and the entry order: the damage
                    // line, then the armor line.
                    armorPhase.Roll = rollOutput;
                    armorPhase.AddLogEntry(logDamage);
                    armorPhase.AddLogEntry(logArmorHit);
                }
                else
                {
                    // Any other PotentialOutcomes value stops construction with an
                    // ArgumentException, thrown after the first phase has been added.
                    throw new System.ArgumentException("Unrecognized outcome type of armor bypass check");
                }

                phasesOutput.Add(armorPhase);
            }
        }

        private string ComposeLogSuccess(string logSuccessTpl, StrikeSuccessfulWound data)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logSuccessTpl);

            logger.SetParam("PERFORMER", data.Attacker.Character.Name);
            logger.SetParam("DEFENDER", data.Target.Character.Name);
            logger.SetParam("BODY_PART", data.BpTarget.BodyPartName);
            logger.SetParam("STANCE", data.StanceDamage);

            return logger.Text;
        }

        private string ComposeLogAttackMarginDetail(string logDetailTpl,
            RollResult rollResult, WoundResult woundResult)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logDetailTpl);

            logger.SetParam("MARGIN", rollResult.SuccessMargin);
            logger.SetParam("COMPARISON", ">");
            logger.SetParam("THRESHOLD", woundResult.MarginRequirement);

            return logger.Text;
        }

        private string ComposeLogHit(string logHitTpl, string marginDetail)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logHitTpl);

            logger.SetParam("ATTACK_MARGIN", marginDetail);

            return logger.Text;
        }

        /// <summary>
        /// Composes the graze formula from the attack modifier and the graze determinant, each
        /// formatted by ReadableValue.NumberToString with true. The result is embedded as
        /// GRAZED_FORMULA in the outer template.
        /// </summary>
        private string ComposeLogGrazed(string logOnlyGrazedTpl, string logGrazedDetailTpl, GrazeResult grazeResult)
        {
            LocalizationParameterSetter loggerInner = new LocalizationParameterSetter(logGrazedDetailTpl);
            loggerInner.SetParam("ATTACK_MODIFIER", ReadableValue.NumberToString(grazeResult.AttackModifier, true));
            loggerInner.SetParam("THRESHOLD", ReadableValue.NumberToString(grazeResult.GrazedDeterminant, true));

            LocalizationParameterSetter loggerOuter = new LocalizationParameterSetter(logOnlyGrazedTpl);
            loggerOuter.SetParam("GRAZED_FORMULA", loggerInner.Text);

            return loggerOuter.Text;
        }

        private string ComposeLogDamage(string logDamageTpl,
            ArmorReducedDamage damageData)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logDamageTpl);

            // DAMAGE here is EffectiveDamage, whereas both armor-hit texts below use
            // EffectiveReduction.
            logger.SetParam("DAMAGE", damageData.EffectiveDamage);

            return logger.Text;
        }

        /// <summary>
        /// An empty armorRollDetail, as in the Impossible case, leaves ROLL set to an empty string.
        /// </summary>
        private string ComposeLogArmorHit(string logArmorHitTpl, string armorRollDetail, ArmorReducedDamage damageData)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logArmorHitTpl);

            logger.SetParam("DAMAGE", damageData.EffectiveReduction);
            logger.SetParam("ROLL", armorRollDetail);

            return logger.Text;
        }

        private string ComposeLogArmorBypassed(string logArmorBypassedTpl, string armorRollDetail)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logArmorBypassedTpl);

            logger.SetParam("ROLL", armorRollDetail);

            return logger.Text;
        }

        private string ComposeQuickArmorHit(string quickArmorHitTpl, ArmorReducedDamage damageData)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(quickArmorHitTpl);

            logger.SetParam("DAMAGE", damageData.EffectiveReduction);

            return logger.Text;
        }
    }
}
