/*
 * Reports a successful recovery as one Success phase about recovered stance. With a roll, it uses
 * the PrimarySuccess template and adds the roll display and roll line after the other entries.
 * Without a roll, the template depends on whether the performer was ready. In both cases a
 * fatigue-reduction line appears only when the stance fatigue modifier is non-zero.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Messages;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperRecoverSuccessful : MessageWrapper
    {
        public MessageWrapperRecoverSuccessful(IRecoverMessageContainer msgContainer, RecoverSuccessful data,
            RollResult rollData)
        {
            var fatigueReductionPhase = MakeBasicActionPhase(msgContainer, data,
                msgContainer.PrimarySuccess);

            var roll = new ActionRollOutput(msgContainer.PrimaryRollTitle, rollData);
            fatigueReductionPhase.Roll = roll;

            // Appended after MakeBasicActionPhase returns, so the roll line follows the success
            // line and any fatigue line.
            string logRoll = ComposeLogRoll(msgContainer.PrimaryRollTitle, msgContainer.LogPrimaryRoll, rollData);
            fatigueReductionPhase.AddLogEntry(logRoll);
            
            phasesOutput = new List<ActionPhaseOutput> { fatigueReductionPhase };
        }

        public MessageWrapperRecoverSuccessful(IRecoverMessageContainer msgContainer, RecoverSuccessful data)
        {
            // WasReady selects SuccessWithRecoupFocus; otherwise SuccessUndisturbed is used.
            var fatigueReductionPhase = MakeBasicActionPhase(msgContainer, data,
                                                             data.WasReady 
                                                             ? msgContainer.SuccessWithRecoupFocus 
                                                             : msgContainer.SuccessUndisturbed);

            phasesOutput = new List<ActionPhaseOutput> { fatigueReductionPhase };
        }

        private ActionPhaseOutput MakeBasicActionPhase(IRecoverMessageContainer msgContainer, RecoverSuccessful data,
            CombatMessageTemplate successMessage)
        {
            var fatigueReductionPhase = new ActionPhaseOutput(successMessage.QuickMessage,
                                                              OutcomeMessageType.Success);

            string logSuccess = ComposeLogSuccess(successMessage.LogMessage, data);
            fatigueReductionPhase.AddLogEntry(logSuccess);

            // A zero modifier skips the line. For example, a modifier of -1 with
            // StanceByCoordination 4 adds a line with FULL 4 and REDUCTION -1.
            if (data.StanceFatigueModifier != 0)
            {
                string logReduced = ComposeLogFatigueReduction(msgContainer.FatigueReduction, data);
                fatigueReductionPhase.AddLogEntry(logReduced);
            }

            return fatigueReductionPhase;
        }

        private string ComposeLogSuccess(string logSuccessTpl, RecoverSuccessful data)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logSuccessTpl);

            logger.SetParam("PERFORMER", data.Performer.Character.Name);
            logger.SetParam("STANCE", data.StanceRecovered);

            return logger.Text;
        }

        private string ComposeLogFatigueReduction(string logReducedTpl, RecoverSuccessful data)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logReducedTpl);

            logger.SetParam("FULL", data.StanceByCoordination);
            logger.SetParam("REDUCTION", data.StanceFatigueModifier);

            return logger.Text;
        }
    }
}
