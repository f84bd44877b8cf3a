/*
 * Builds the single Failure phase of a failed bash, carrying the primary roll. It adds two log
 * lines in order. The first is the failure text with performer, defender and the attacker's stance
 * loss filled in. The second is the composed roll line.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Common;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperBashFailed : MessageWrapper
    {
        public MessageWrapperBashFailed(IBashMessageContainer msgContainer, AttackFailed data)
        {
            ActionRollOutput rollOutput = new ActionRollOutput(msgContainer.PrimaryRollTitle, data.RollData);
            ActionPhaseOutput actionPhase = new ActionPhaseOutput(msgContainer.Failure.QuickMessage, OutcomeMessageType.Failure)
            {
                Roll = rollOutput
            };
            string logFailureTpl = msgContainer.Failure.LogMessage;
            // The same failure template is used whatever the loss amount is, and STANCE is always
            // filled from AttackerLoss, so that object must not be null.
            string logFailureFinal = ComposeLogFailure(logFailureTpl, data);
            actionPhase.AddLogEntry(logFailureFinal);
            string rollComposed = ComposeLogRoll(msgContainer.PrimaryRollTitle, msgContainer.LogPrimaryRoll, data.RollData);
            actionPhase.AddLogEntry(rollComposed);
            this.phasesOutput = new List<ActionPhaseOutput>
            {
                actionPhase
            };
        }

        private string ComposeLogFailure(string logFailureTpl, AttackFailed data)
        {
            // The three parameters are set on the template one by one, and the finished string is
            // read from Text afterwards.
            LocalizationParameterSetter setter = new LocalizationParameterSetter(logFailureTpl);
            setter.SetParam("PERFORMER", data.Attacker.Character.Name);
            setter.SetParam("DEFENDER", data.Target.Character.Name);
            setter.SetParam("STANCE", data.AttackerLoss.StanceLoss);
            return setter.Text;
        }
    }
}
