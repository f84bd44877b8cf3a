/*
 * Reports a failed strike as one Failure phase showing the primary roll, logging the failure text
 * and then the roll line.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperStrikeFailed : MessageWrapper
    {
        public MessageWrapperStrikeFailed(IBasicFailableMessageContainer basicMsgContainer, StrikeFailed data)
        {
            var roll = new ActionRollOutput(basicMsgContainer.PrimaryRollTitle, data.RollData);

            var mainPhase = new ActionPhaseOutput(basicMsgContainer.Failure.QuickMessage,
                                OutcomeMessageType.Failure) { Roll = roll };

            string logFailure = ComposeLogFailure(basicMsgContainer.Failure.LogMessage, data);
            mainPhase.AddLogEntry(logFailure);

            string logRoll = ComposeLogRoll(basicMsgContainer.PrimaryRollTitle, basicMsgContainer.LogPrimaryRoll, data.RollData);
            mainPhase.AddLogEntry(logRoll);

            phasesOutput = new List<ActionPhaseOutput> { mainPhase };
        }

        /// <summary>
        /// The failure text names the attacker, the target and the targeted body part. Its STANCE
        /// value is the attacker's own stance loss from AttackerLoss, not damage to the target.
        /// </summary>
        private string ComposeLogFailure(string logFailureTpl, StrikeFailed data)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logFailureTpl);

            logger.SetParam("PERFORMER", data.Attacker.Character.Name);
            logger.SetParam("DEFENDER", data.Target.Character.Name);
            logger.SetParam("BODY_PART", data.BpTarget.BodyPartName);
            logger.SetParam("STANCE", data.AttackerLoss.StanceLoss);

            return logger.Text;
        }
    }
}
