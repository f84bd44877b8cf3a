/*
 * Builds the report for a misleading feint as two phases: an attack phase that always reads as a
 * success, then a phase for the target's resistance check. Each phase pairs a quick message and
 * outcome type with a roll display and log lines. The texts come from the container's templates,
 * filled with names and numbers from the feint result. The phases go into the inherited
 * phasesOutput list in the order they are built.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperFeintMisleading : MessageWrapper
    {
        public MessageWrapperFeintMisleading(IFeintMessageContainer msgContainer, FeintMisleading data)
        {
            // The attack phase is added first so the list holds it before the resistance phase.
            phasesOutput = new List<ActionPhaseOutput>();
            phasesOutput.Add(AttackPhaseOutput(msgContainer, data));
            phasesOutput.Add(OvercomeResPhaseOutput(msgContainer, data));
        }

        /// <summary>
        /// Takes the feint result as an AttackBasicResult, so only the attacker, target and primary
        /// roll are read here. The success template is used whatever the feint's later outcome.
        /// </summary>
        private ActionPhaseOutput AttackPhaseOutput(IBasicFailableMessageContainer msgContainer, AttackBasicResult data)
        {
            var roll = new ActionRollOutput(msgContainer.PrimaryRollTitle, data.RollData);

            var phase = new ActionPhaseOutput(msgContainer.PrimarySuccess.QuickMessage,
                              OutcomeMessageType.Success) { Roll = roll };

            string logSuccess = ComposeLogPrimarySuccess(msgContainer.PrimarySuccess.LogMessage, data);
            phase.AddLogEntry(logSuccess);

            string logRoll = ComposeLogRoll(msgContainer.PrimaryRollTitle, msgContainer.LogPrimaryRoll, data.RollData);
            phase.AddLogEntry(logRoll);

            return phase;
        }

        /// <summary>
        /// Whether the target resisted picks both the templates and the outcome type. Resisted
        /// gives a Failure phase with the Resisted texts; otherwise it gives a Success phase with
        /// the ResistanceOvercome texts. The matching log template is kept in logTpl for the
        /// outcome line below.
        /// </summary>
        private ActionPhaseOutput OvercomeResPhaseOutput(IFeintMessageContainer msgContainer, FeintMisleading data)
        {
            ActionPhaseOutput phase;
            string logTpl;
            if (data.IsResisted)
            {
                phase = new ActionPhaseOutput(msgContainer.Resisted.QuickMessage,
                                OutcomeMessageType.Failure);
                logTpl = msgContainer.Resisted.LogMessage;
            }
            else
            {
                phase = new ActionPhaseOutput(msgContainer.ResistanceOvercome.QuickMessage,
                                              OutcomeMessageType.Success);
                logTpl = msgContainer.ResistanceOvercome.LogMessage;
            }

            // The resistance roll is attached in both branches, so it shows whether or not the
            // feint was resisted.
            phase.Roll = new ActionRollOutput(msgContainer.OvercomeResRollTitle, data.OvercomeResRoll);

            string logOutcome = ComposeLogOutcome(logTpl, data);
            phase.AddLogEntry(logOutcome);

            string logRoll = ComposeLogRoll(msgContainer.OvercomeResRollTitle, msgContainer.LogOvercomeResRoll,
                data.OvercomeResRoll);
            phase.AddLogEntry(logRoll);

            // This line is appended last, after the outcome and roll lines, and only when the
            // result says damage was reduced by stance. The template is added as it is, with no
            // parameters filled.
            if (data.IsDamageReducedByStance)
            {
                phase.AddLogEntry(msgContainer.LackingStanceReduction);
            }

            return phase;
        }

        private string ComposeLogPrimarySuccess(string logSuccessTpl, AttackBasicResult data)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logSuccessTpl);
            logger.SetParam("PERFORMER", data.Attacker.Character.Name);
            logger.SetParam("DEFENDER", data.Target.Character.Name);
            return logger.Text;
        }

        /// <summary>
        /// Shared by both branches; it fills only the defender's name and the stance damage.
        /// </summary>
        private string ComposeLogOutcome(string logOutcomeTpl, FeintMisleading data)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logOutcomeTpl);
            logger.SetParam("DEFENDER", data.Target.Character.Name);
            logger.SetParam("STANCE", data.StanceDamage);
            return logger.Text;
        }
    }
}
