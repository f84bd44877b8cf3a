/*
 * Reports a successful intimidation as one Success phase showing the primary roll, with the
 * success text followed by the roll line in its log. Unlike the failed case, it needs only the
 * basic container and adds no morale line.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperIntimidateSuccessful : MessageWrapper
    {
        public MessageWrapperIntimidateSuccessful(IBasicFailableMessageContainer msgContainer, IntimidateSuccessful data)
        {
            var roll = new ActionRollOutput(msgContainer.PrimaryRollTitle, data.RollData);
            
            var mainPhase = new ActionPhaseOutput(msgContainer.PrimarySuccess.QuickMessage,
                                OutcomeMessageType.Success) { Roll = roll };

            string logSuccess = ComposeLogSuccess(msgContainer.PrimarySuccess.LogMessage, data);
            mainPhase.AddLogEntry(logSuccess);

            string logRoll = ComposeLogRoll(msgContainer.PrimaryRollTitle, msgContainer.LogPrimaryRoll, data.RollData);
            mainPhase.AddLogEntry(logRoll);
            
            phasesOutput = new List<ActionPhaseOutput> { mainPhase };
        }

        /// <summary>
        /// Fills the attacker's name as PERFORMER and the target's name as DEFENDER in the success
        /// template.
        /// </summary>
        private string ComposeLogSuccess(string logSuccessTpl, IntimidateSuccessful data)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logSuccessTpl);

            logger.SetParam("PERFORMER", data.Attacker.Character.Name);
            logger.SetParam("DEFENDER", data.Target.Character.Name);

            return logger.Text;
        }
    }
}
