/*
 * Reports a failed recovery as one Failure phase showing the primary roll. Its log holds the
 * failure text with the performer's name, then the roll line.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperRecoverFailed : MessageWrapper
    {
        public MessageWrapperRecoverFailed(IBasicFailableMessageContainer basicMsgContainer, RecoverFailed data)
        {
            var roll = new ActionRollOutput(basicMsgContainer.PrimaryRollTitle, data.RollData);

            var mainPhase = new ActionPhaseOutput(basicMsgContainer.Failure.QuickMessage,
                                                  OutcomeMessageType.Failure) { Roll = roll };

            string logFailure = ComposeLogFailure(basicMsgContainer.Failure.LogMessage, data);
            mainPhase.AddLogEntry(logFailure);

            string logRoll = ComposeLogRoll(basicMsgContainer.PrimaryRollTitle, basicMsgContainer.LogPrimaryRoll,
                data.RollData);
            mainPhase.AddLogEntry(logRoll);

            phasesOutput = new List<ActionPhaseOutput> { mainPhase };
        }

        /// <summary>
        /// Only PERFORMER is filled in the failure template; no other field of the result is read.
        /// </summary>
        private string ComposeLogFailure(string logFailureTpl, RecoverFailed data)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logFailureTpl);

            logger.SetParam("PERFORMER", data.Performer.Character.Name);

            return logger.Text;
        }
    }
}
