/*
 * Produces an empty phase list, so the report carries no phases at all.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public class MessageWrapperNull : MessageWrapper
    {
        public MessageWrapperNull()
        {
            phasesOutput = new List<ActionPhaseOutput>();
        }
    }
}
