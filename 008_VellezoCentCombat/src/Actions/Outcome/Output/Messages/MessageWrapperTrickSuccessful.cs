/*
 * Builds the output of a successful trick as a single phase: a quick success message attached to
 * the primary roll and three log entries. In order, these are the success text, the roll line from
 * the base class's ComposeLogRoll and a damage line. Templates come from an ITrickMessageContainer
 * and are filled in by name through LocalizationParameterSetter.
 */
using System.Collections.Generic;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Actions.Outcome.Output;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperTrickSuccessful : MessageWrapper
    {
        public MessageWrapperTrickSuccessful(ITrickMessageContainer msgContainer, TrickSuccessful data)
        {
            ActionRollOutput primaryRoll = new ActionRollOutput(msgContainer.PrimaryRollTitle, data.RollData);

            ActionPhaseOutput successOutput = new ActionPhaseOutput(msgContainer.PrimarySuccess.QuickMessage, OutcomeMessageType.Success) { Roll = primaryRoll };

            string selfDefLog = ComposeLogSuccess(msgContainer.PrimarySuccess.LogMessage, data);
            successOutput.AddLogEntry(selfDefLog);

            string primRollLog = ComposeLogRoll(msgContainer.PrimaryRollTitle, msgContainer.LogPrimaryRoll, data.RollData);
            successOutput.AddLogEntry(primRollLog);

            string logDamage = ComposeLogDamage(msgContainer.DamageDetail, data);
            successOutput.AddLogEntry(logDamage);

            // The list holds only this phase; a successful trick yields no further phases.
            phasesOutput = new List<ActionPhaseOutput>() { successOutput };
        }

        private string ComposeLogSuccess(string logSuccessTpl, TrickSuccessful data)
        {
            LocalizationParameterSetter parS = new LocalizationParameterSetter(logSuccessTpl);

            parS.SetParam("PERFORMER", data.Attacker.Character.Name);
            parS.SetParam("DEFENDER", data.Target.Character.Name);
            // In the success text, STANCE holds the stance the attacker recovered, not the damage
            // dealt.
            parS.SetParam("STANCE", data.StanceRecovered);

            return parS.Text;
        }

        private string ComposeLogDamage(string logDamageTpl, TrickSuccessful data)
        {
            LocalizationParameterSetter parS = new LocalizationParameterSetter(logDamageTpl);

            parS.SetParam("PERFORMER", data.Attacker.Character.Name);
            parS.SetParam("DEFENDER", data.Target.Character.Name);
            // Here STANCE carries the base stance damage and DAMAGE carries the supplement. The
            // same STANCE name therefore means a different figure than in the success text.
            parS.SetParam("STANCE", data.StanceDamageBase);
            parS.SetParam("DAMAGE", data.StanceDamageSupplement);

            return parS.Text;
        }
    }
}
