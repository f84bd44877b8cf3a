/*
 * Reports a failed intimidation as one Failure phase showing the primary roll. Its log holds, in
 * order, the failure text, the roll line and, only when the result has an impetus loss, a
 * morale-loss line. Each text comes from a container template with the performer's and defender's
 * names filled in.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperIntimidateFailed : MessageWrapper
    {
        public MessageWrapperIntimidateFailed(IIntimidateMessageContainer msgContainer, IntimidateFailed data)
        {
            var roll = new ActionRollOutput(msgContainer.PrimaryRollTitle, data.RollData);

            var mainPhase = new ActionPhaseOutput(msgContainer.Failure.QuickMessage,
                                OutcomeMessageType.Failure) { Roll = roll };

            string logFailure = ComposeLogFailure(msgContainer.Failure.LogMessage, data);
            mainPhase.AddLogEntry(logFailure);

            string logRoll = ComposeLogRoll(msgContainer.PrimaryRollTitle, msgContainer.LogPrimaryRoll, data.RollData);
            mainPhase.AddLogEntry(logRoll);

            // When present, the morale line always comes after the roll line.
            if (data.HasImpetusLoss)
            {
                string logMoraleLoss = ComposeLogMoraleLoss(msgContainer.LogMoraleLoss, data);
                mainPhase.AddLogEntry(logMoraleLoss);
            }

            // The list is created only after every entry is added, and it holds just this one
            // phase.
            phasesOutput = new List<ActionPhaseOutput> { mainPhase };
        }

        private string ComposeLogFailure(string logFailureTpl, IntimidateFailed data)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logFailureTpl);

            logger.SetParam("PERFORMER", data.Attacker.Character.Name);
            logger.SetParam("DEFENDER", data.Target.Character.Name);

            return logger.Text;
        }

        /// <summary>
        /// Fills the same two names as ComposeLogFailure; only the template differs.
        /// </summary>
        private string ComposeLogMoraleLoss(string logLossTpl, IntimidateFailed data)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logLossTpl);

            logger.SetParam("PERFORMER", data.Attacker.Character.Name);
            logger.SetParam("DEFENDER", data.Target.Character.Name);

            return logger.Text;
        }
    }
}
