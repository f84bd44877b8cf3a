/*
 * Reports a failed attack preparation as one Failure phase with the primary roll, logging the
 * failure text and then the roll line. The roll is passed in separately instead of being read from
 * the preparation result.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperPrepareAttackFailed : MessageWrapper
    {
        public MessageWrapperPrepareAttackFailed(IBasicFailableMessageContainer basicMsgContainer,
            PrepareAttackResult data, RollResult rollData)
        {
            // The same separately passed roll feeds both the roll display and the roll log line
            // below.
            var roll = new ActionRollOutput(basicMsgContainer.PrimaryRollTitle, rollData);

            var mainPhase = new ActionPhaseOutput(basicMsgContainer.Failure.QuickMessage,
                                OutcomeMessageType.Failure) { Roll = roll };

            string logFailure = ComposeLogFailure(basicMsgContainer.Failure.LogMessage, data);
            mainPhase.AddLogEntry(logFailure);

            string logRoll = ComposeLogRoll(basicMsgContainer.PrimaryRollTitle, basicMsgContainer.LogPrimaryRoll, rollData);
            mainPhase.AddLogEntry(logRoll);

            phasesOutput = new List<ActionPhaseOutput> { mainPhase };
        }

        private string ComposeLogFailure(string logFailureTpl, PrepareAttackResult data)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logFailureTpl);

            logger.SetParam("PERFORMER", data.Performer.Character.Name);
            // ACTIONS gets the absolute value of ActionsSpent, so a value of -2 or 2 is logged as
            // 2.
            logger.SetParam("ACTIONS", Mathf.Abs(data.ActionsSpent));

            return logger.Text;
        }
    }
}
