/*
 * Reports a successful attack preparation as one Success phase whose quick message and log show
 * the actions spent and the attack bonus for that amount. One constructor attaches the primary
 * roll and a roll log line. The other uses the SuccessUndisturbed template and shows no roll. Both
 * build the phase through MakeBasicActionPhase, so the roll line, when there is one, comes after
 * the success line.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Messages;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperPrepareAttackSuccessful : MessageWrapper
    {
        public MessageWrapperPrepareAttackSuccessful(IUndisturbableMessageContainer msgContainer,
            PrepareAttackResult data, RollResult rollData)
        {
            var actReductionPhase = MakeBasicActionPhase(msgContainer, data, msgContainer.PrimarySuccess);

            var roll = new ActionRollOutput(msgContainer.PrimaryRollTitle, rollData);
            actReductionPhase.Roll = roll;

            string logRoll = ComposeLogRoll(msgContainer.PrimaryRollTitle, msgContainer.LogPrimaryRoll, rollData);
            actReductionPhase.AddLogEntry(logRoll);
            
            phasesOutput = new List<ActionPhaseOutput> { actReductionPhase };
        }

        /// <summary>
        /// Variant without a roll: the SuccessUndisturbed template replaces PrimarySuccess, and
        /// neither a roll display nor a roll line is added.
        /// </summary>
        public MessageWrapperPrepareAttackSuccessful(IUndisturbableMessageContainer msgContainer,
            PrepareAttackResult data)
        {
            var actReductionPhase = MakeBasicActionPhase(msgContainer, data, msgContainer.SuccessUndisturbed);

            phasesOutput = new List<ActionPhaseOutput> { actReductionPhase };
        }

        private ActionPhaseOutput MakeBasicActionPhase(IUndisturbableMessageContainer msgContainer,
            PrepareAttackResult data, CombatMessageTemplate successMessage)
        {
            int attackActReduction = data.ActionsSpent;
            // The bonus is read from the performer's preparation status for the number of actions
            // spent. Both values then feed the quick message and the log.
            int attackBonus = data.Performer.PrepareAttackStatus.AttackBonusPeek(attackActReduction);

            ActionPhaseOutput actReductionPhase = new ActionPhaseOutput(
                ComposeQuickMsg(successMessage.QuickMessage, attackActReduction, attackBonus),
                OutcomeMessageType.Success);

            string logSuccess = ComposeLogMsg(successMessage.LogMessage, data.Performer, attackActReduction,
                attackBonus);
            actReductionPhase.AddLogEntry(logSuccess);

            return actReductionPhase;
        }

        /// <summary>
        /// Receives the actions count as given. ComposeLogMsg takes its absolute value instead, so
        /// an ActionsSpent of -2 shows as -2 here and as 2 in the log.
        /// </summary>
        private string ComposeQuickMsg(string quickMsgTpl, int actionsReduction, int attBonus)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(quickMsgTpl);

            logger.SetParam("ACTIONS", actionsReduction);
            logger.SetParam("BONUS", attBonus);

            return logger.Text;
        }

        private string ComposeLogMsg(string logMsgTpl, IFighter performer, int actionsReduction, int attBonus)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logMsgTpl);

            logger.SetParam("PERFORMER", performer.Character.Name);
            logger.SetParam("ACTIONS", Mathf.Abs(actionsReduction));
            logger.SetParam("BONUS", attBonus);

            return logger.Text;
        }
    }
}
