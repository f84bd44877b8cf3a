/*
 * Builds the single Failure phase of a failed feint, carrying the primary roll and two log lines:
 * failure text first, then roll text. Unlike the bash version, the failure template depends on
 * whether the attacker lost stance.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperFeintFailed : MessageWrapper
    {
        public MessageWrapperFeintFailed(IFeintMessageContainer msgContainer, AttackFailed data)
        {
            ActionRollOutput rollOutput = new ActionRollOutput(msgContainer.PrimaryRollTitle, data.RollData);
            ActionPhaseOutput actionPhase = new ActionPhaseOutput(msgContainer.Failure.QuickMessage, OutcomeMessageType.Failure)
            {
                Roll = rollOutput
            };
            // Example: a stance loss of 3 picks Failure.LogMessage, and a loss of 0 picks
            // LogFailureNoLoss.
            string logFailureTpl = data.AttackerLoss.StanceLoss > 0 ? msgContainer.Failure.LogMessage : msgContainer.LogFailureNoLoss;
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
            LocalizationParameterSetter setter = new LocalizationParameterSetter(logFailureTpl);
            setter.SetParam("PERFORMER", data.Attacker.Character.Name);
            setter.SetParam("DEFENDER", data.Target.Character.Name);
            // STANCE is set only when the result reports a stance loss, so the no-loss template is
            // filled with performer and defender alone. The template choice above uses the loss
            // amount, while this step uses HasStanceLoss.
            if (data.HasStanceLoss)
            {
                setter.SetParam("STANCE", data.AttackerLoss.StanceLoss);
            }
            return setter.Text;
        }
    }
}
