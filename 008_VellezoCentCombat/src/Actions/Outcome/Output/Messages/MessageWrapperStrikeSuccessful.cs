/*
 * Reports a strike that succeeded without wounding as one Success phase with the primary roll. Its
 * log holds the success text, the roll line and a margin line. The margin line is built in two
 * steps: a margin-detail text is composed first, then embedded into the hard-pressed template.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Combat.Actions.Wounding;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperStrikeSuccessful : MessageWrapper
    {
        public MessageWrapperStrikeSuccessful(IBasicFailableMessageContainer basicMsgContainer,
            IWoundableMessageContainer woundableMsgContainer, StrikeSuccessful data)
        {
            var roll = new ActionRollOutput(basicMsgContainer.PrimaryRollTitle, data.RollData);

            var mainPhase = new ActionPhaseOutput(basicMsgContainer.PrimarySuccess.QuickMessage,
                OutcomeMessageType.Success) { Roll = roll };

            string logSuccess = ComposeLogSuccess(basicMsgContainer.PrimarySuccess.LogMessage, data);
            mainPhase.AddLogEntry(logSuccess);

            string logRoll = ComposeLogRoll(basicMsgContainer.PrimaryRollTitle, basicMsgContainer.LogPrimaryRoll, data.RollData);
            mainPhase.AddLogEntry(logRoll);

            // The detail must be built first because ComposeLogHardpressedOnly takes the finished
            // text as its ATTACK_MARGIN parameter.
            string logAttackMarginDetail = ComposeLogAttackMarginDetail(woundableMsgContainer.LogAttackMarginDetail,
                data.RollData, data.WoundData);
            string logHardpressedOnly = ComposeLogHardpressedOnly(woundableMsgContainer.LogOnlyHardpressed, logAttackMarginDetail);
            mainPhase.AddLogEntry(logHardpressedOnly);

            phasesOutput = new List<ActionPhaseOutput> { mainPhase };
        }

        private string ComposeLogSuccess(string logSuccessTpl, StrikeSuccessful data)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logSuccessTpl);

            logger.SetParam("PERFORMER", data.Attacker.Character.Name);
            logger.SetParam("DEFENDER", data.Target.Character.Name);
            logger.SetParam("BODY_PART", data.BpTarget.BodyPartName);
            // STANCE here is the stance damage recorded on the strike result.
            logger.SetParam("STANCE", data.StanceDamage);

            return logger.Text;
        }

        private string ComposeLogAttackMarginDetail(string logDetailTpl,
            RollResult rollResult, WoundResult woundResult)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logDetailTpl);

            logger.SetParam("MARGIN", rollResult.SuccessMargin);
            // The comparison is the literal "<=", set between the roll's success margin and the
            // wound's margin requirement. A margin of 3 against a requirement of 5 fills MARGIN 3,
            // COMPARISON <= and THRESHOLD 5.
            logger.SetParam("COMPARISON", "<=");
            logger.SetParam("THRESHOLD", woundResult.MarginRequirement);

            return logger.Text;
        }

        private string ComposeLogHardpressedOnly(string logHardpressedTpl, string marginDetail)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logHardpressedTpl);

            logger.SetParam("ATTACK_MARGIN", marginDetail);
            
            return logger.Text;
        }
    }
}
