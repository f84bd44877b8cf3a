/*
 * Reports focus recouping as one Neutral phase with no roll. The container's quick message is used
 * unchanged, and its log template gets only the performer's name.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperRecoupFocus : MessageWrapper
    {
        public MessageWrapperRecoupFocus(IBasicSimpleMessageContainer basicMsgContainer, RecoupFocusResult data)
        {
            // The phase type is Neutral and no Roll is set, so nothing marks this outcome as
            // passed or failed.
            var mainPhase = new ActionPhaseOutput(basicMsgContainer.QuickMessage,
                                                  OutcomeMessageType.Neutral);

            string logMsg = ComposeLogMsg(basicMsgContainer.LogMessage, data.Performer);
            mainPhase.AddLogEntry(logMsg);

            phasesOutput = new List<ActionPhaseOutput> { mainPhase };
        }

        private string ComposeLogMsg(string logMsgTpl, IFighter performer)
        {
            LocalizationParameterSetter logger = new LocalizationParameterSetter(logMsgTpl);

            logger.SetParam("PERFORMER", performer.Character.Name);

            return logger.Text;
        }
    }
}
