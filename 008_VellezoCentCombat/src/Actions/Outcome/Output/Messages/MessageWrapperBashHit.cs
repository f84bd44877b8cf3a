/*
 * Builds the two display phases of a bash that landed: an attack phase for the primary roll, then
 * a phase for the roll to overcome resistance. Both constructors route into MakeActionOutput and
 * differ only in the AttackerStanceLoss they pass: null for a successful bash, the real loss for a
 * resisted one. That null check in OvercomeResPhaseOutput decides whether the second phase reads
 * as Resisted with a Failure type or as ResistanceOvercome with a Success type. It also decides
 * which log overload fills it.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperBashHit : MessageWrapper
    {
        public MessageWrapperBashHit(IBashMessageContainer msgContainer, BashSuccessful data)
        {
            // No attacker loss is passed here, so the second phase is built as resistance
            // overcome.
            MakeActionOutput(msgContainer, data, data.OvercomeResRoll, data.StanceDamage, null);
        }

        public MessageWrapperBashHit(IBashMessageContainer msgContainer, BashResisted data)
        {
            // The resisted result carries the attacker's loss, which turns the second phase into a
            // Failure.
            MakeActionOutput(msgContainer, data, data.OvercomeResRoll, data.StanceDamage, data.AttackerLoss);
        }

        public void MakeActionOutput(IBashMessageContainer msgContainer, AttackBasicResult data, RollResult overcomeResRoll, int stanceDamage, AttackerStanceLoss attackerLoss)
        {
            // A fresh list is built on each call, with the attack phase first and the resistance
            // phase second; that is the order PhasesOutput exposes.
            phasesOutput = new List<ActionPhaseOutput>();
            phasesOutput.Add(AttackPhaseOutput(msgContainer, data));
            phasesOutput.Add(OvercomeResPhaseOutput(msgContainer, data, overcomeResRoll, stanceDamage, attackerLoss));
        }

        /// <summary>
        /// Marked Success whatever the input is. It gets the primary roll and two log lines: the
        /// success text first, then the roll text.
        /// </summary>
        private ActionPhaseOutput AttackPhaseOutput(IBasicFailableMessageContainer msgContainer, AttackBasicResult data)
        {
            ActionRollOutput rollOutput = new ActionRollOutput(msgContainer.PrimaryRollTitle, data.RollData);
            ActionPhaseOutput action01 = new ActionPhaseOutput(msgContainer.PrimarySuccess.QuickMessage, OutcomeMessageType.Success)
            {
                Roll = rollOutput
            };
            string logSuccess01Composed = ComposeLogPrimarySuccess(msgContainer.PrimarySuccess.LogMessage, data);
            action01.AddLogEntry(logSuccess01Composed);
            string rollComposed = ComposeLogRoll(msgContainer.PrimaryRollTitle, msgContainer.LogPrimaryRoll, data.RollData);
            action01.AddLogEntry(rollComposed);
            return action01;
        }

        private ActionPhaseOutput OvercomeResPhaseOutput(IBashMessageContainer msgContainer, AttackBasicResult data, RollResult overcomeResRoll, int stanceDamage, AttackerStanceLoss attackerLoss)
        {
            ActionPhaseOutput action02;
            string logOutcomeComposed;
            // Example: a resisted bash with stance damage 4 and attacker loss 3 takes this branch,
            // so STANCE gets 3 and STANCE_DEF gets 4. A successful bash with damage 4 goes to the
            // else branch, where STANCE gets 4.
            if (attackerLoss != null)
            {
                action02 = new ActionPhaseOutput(msgContainer.Resisted.QuickMessage, OutcomeMessageType.Failure);
                string logResistedComposedTpl = msgContainer.Resisted.LogMessage;
                logOutcomeComposed = ComposeLogOutcome(logResistedComposedTpl, data, stanceDamage, attackerLoss.StanceLoss);
            }
            else
            {
                action02 = new ActionPhaseOutput(msgContainer.ResistanceOvercome.QuickMessage, OutcomeMessageType.Success);
                string logSuccess02 = msgContainer.ResistanceOvercome.LogMessage;
                logOutcomeComposed = ComposeLogOutcome(logSuccess02, data, stanceDamage);
            }
            // Both branches share the overcome-resistance roll and the same log order: outcome
            // text first, then the roll line.
            action02.Roll = new ActionRollOutput(msgContainer.OvercomeResRollTitle, overcomeResRoll);
            action02.AddLogEntry(logOutcomeComposed);
            string rollComposed = ComposeLogRoll(msgContainer.OvercomeResRollTitle, msgContainer.LogOvercomeResRoll, overcomeResRoll);
            action02.AddLogEntry(rollComposed);
            return action02;
        }

        private string ComposeLogPrimarySuccess(string logSuccessTpl, AttackBasicResult data)
        {
            LocalizationParameterSetter setter = new LocalizationParameterSetter(logSuccessTpl);
            setter.SetParam("PERFORMER", data.Attacker.Character.Name);
            setter.SetParam("DEFENDER", data.Target.Character.Name);
            return setter.Text;
        }

        private string ComposeLogOutcome(string logOutcomeTpl, AttackBasicResult data, int stanceDamage)
        {
            LocalizationParameterSetter setter = new LocalizationParameterSetter(logOutcomeTpl);
            setter.SetParam("DEFENDER", data.Target.Character.Name);
            setter.SetParam("STANCE", stanceDamage);
            return setter.Text;
        }

        /// <summary>
        /// In this overload STANCE holds the attacker's own loss and STANCE_DEF the damage to the
        /// defender. In the three-argument form, STANCE holds the defender's damage instead.
        /// </summary>
        private string ComposeLogOutcome(string logOutcomeTpl, AttackBasicResult data, int stanceDamage, int attackerStanceLoss)
        {
            LocalizationParameterSetter setter = new LocalizationParameterSetter(logOutcomeTpl);
            setter.SetParam("PERFORMER", data.Attacker.Character.Name);
            setter.SetParam("STANCE", attackerStanceLoss);
            setter.SetParam("DEFENDER", data.Target.Character.Name);
            setter.SetParam("STANCE_DEF", stanceDamage);
            return setter.Text;
        }
    }
}
