/*
 * Builds one Neutral phase for defensive focus, showing how many actions were given up and the
 * defense bonus they give. Both values go into the quick message and into the log line. The
 * actions count is shown with a different sign in each.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperDefensiveFocus : MessageWrapper
    {
        public MessageWrapperDefensiveFocus(IBasicSimpleMessageContainer basicMsgContainer, DefensiveFocusResult data)
        {
            // Negated for the quick message. With 2 actions spent, reduction is -2 and the quick
            // text shows -2, while ComposeLogMsg takes the absolute value and the log shows 2.
            int reduction = -data.ActionsSpent;
            // The bonus is read from the performer's focus status for the same number of spent
            // actions and reused in both texts.
            int defBonus = data.Performer.DefensiveFocusStatus.DefenseBonusPeek(data.ActionsSpent);
            ActionPhaseOutput action = new ActionPhaseOutput(ComposeQuickMsg(basicMsgContainer.QuickMessage, reduction, defBonus), OutcomeMessageType.Neutral);
            string logMsg = ComposeLogMsg(basicMsgContainer.LogMessage, data.Performer, reduction, defBonus);
            action.AddLogEntry(logMsg);

            this.phasesOutput = new List<ActionPhaseOutput>
            {
                action
            };
        }

        private string ComposeQuickMsg(string quickMsgTpl, int actionsReduction, int defBonus)
        {
            LocalizationParameterSetter setter = new LocalizationParameterSetter(quickMsgTpl);
            setter.SetParam("ACTIONS", actionsReduction);
            setter.SetParam("BONUS", defBonus);
            return setter.Text;
        }

        private string ComposeLogMsg(string logMsgTpl, IFighter performer, int actionsReduction, int defBonus)
        {
            LocalizationParameterSetter setter = new LocalizationParameterSetter(logMsgTpl);
            setter.SetParam("PERFORMER", performer.Character.Name);
            setter.SetParam("ACTIONS", Mathf.Abs(actionsReduction));
            setter.SetParam("BONUS", defBonus);
            return setter.Text;
        }
    }
}
