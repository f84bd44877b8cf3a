/*
 * Builds the output of a failed trick as a single phase. It holds a quick failure message attached
 * to the primary roll, plus log entries filled with both fighters' names and, when stance was
 * lost, the amount lost. Texts come from an ITrickMessageContainer, parameters are filled in by
 * name through LocalizationParameterSetter, and the phase is stored in the inherited phasesOutput
 * list.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Actions.Outcome.Output;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperTrickFailed : MessageWrapper
    {
        public MessageWrapperTrickFailed(ITrickMessageContainer msgContainer, AttackFailed data)
        {
            ActionRollOutput primaryRoll = new ActionRollOutput(msgContainer.PrimaryRollTitle, data.RollData);


            ActionPhaseOutput failureOutput = new ActionPhaseOutput(msgContainer.Failure.QuickMessage, OutcomeMessageType.Failure) { Roll = primaryRoll };

            // HasStanceLoss picks the template. A StanceLoss of 3 uses Failure.LogMessage; a
            // StanceLoss of 0 uses LogFailureNoLoss and also skips the lower-intellect entry added
            // below.
            string template = data.HasStanceLoss ? msgContainer.Failure.LogMessage : msgContainer.LogFailureNoLoss;
            string selfDefLog = ComposeLogFailure(template, data);
            failureOutput.AddLogEntry(selfDefLog);

            // The roll line comes second, after the failure text, through the base class's
            // ComposeLogRoll.
            string primRollLog = ComposeLogRoll(msgContainer.PrimaryRollTitle, msgContainer.LogPrimaryRoll, data.RollData);
            failureOutput.AddLogEntry(primRollLog);

            if (data.HasStanceLoss)
            {
                string lowerIntLog = ComposeLogLowerInt(msgContainer.LogLowerIntellect, data);
                failureOutput.AddLogEntry(lowerIntLog);
            }

            phasesOutput = new List<ActionPhaseOutput>() { failureOutput };
        }

        private string ComposeLogFailure(string logFailureTpl, AttackFailed data)
        {
            LocalizationParameterSetter parS = new LocalizationParameterSetter(logFailureTpl);

            parS.SetParam("PERFORMER", data.Attacker.Character.Name);
            parS.SetParam("DEFENDER", data.Target.Character.Name);

            return parS.Text;
        }

        private string ComposeLogLowerInt(string logLowerIntTpl, AttackFailed data)
        {
            LocalizationParameterSetter parS = new LocalizationParameterSetter(logLowerIntTpl);

            parS.SetParam("PERFORMER", data.Attacker.Character.Name);
            parS.SetParam("DEFENDER", data.Target.Character.Name);
            // STANCE receives the loss amount; for example, an AttackerStanceLoss of 3 puts 3
            // here. This method runs only when that amount is positive.
            parS.SetParam("STANCE", data.AttackerLoss.StanceLoss);

            return parS.Text;
        }
    }
}
