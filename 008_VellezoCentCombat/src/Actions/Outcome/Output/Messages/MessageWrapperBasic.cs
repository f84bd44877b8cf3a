/*
 * Builds one Neutral phase for an action that has no roll. The container's quick message is used
 * as is, and its log template gets only the performer's name. No Roll is assigned, so the phase's
 * Roll stays null.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperBasic : MessageWrapper
    {
        public MessageWrapperBasic(IBasicSimpleMessageContainer basicMsgContainer, BasicResult data)
        {
            ActionPhaseOutput actionOutput = new ActionPhaseOutput(basicMsgContainer.QuickMessage, OutcomeMessageType.Neutral);
            string logMsgComposed = ComposeLogMsg(basicMsgContainer.LogMessage, data.Performer);
            actionOutput.AddLogEntry(logMsgComposed);

            this.phasesOutput = new List<ActionPhaseOutput>
            {
                actionOutput
            };
        }

        /// <summary>
        /// Reads the name through performer.Character, so the performer must have a character
        /// attached.
        /// </summary>
        private string ComposeLogMsg(string logMsgTpl, IFighter performer)
        {
            LocalizationParameterSetter setter = new LocalizationParameterSetter(logMsgTpl);
            setter.SetParam("PERFORMER", performer.Character.Name);
            return setter.Text;
        }
    }
}
