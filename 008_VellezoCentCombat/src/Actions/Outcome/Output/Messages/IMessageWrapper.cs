/*
 * Exposes an action's per-phase output as an enumerable sequence.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public interface IMessageWrapper
    {
        IEnumerable<ActionPhaseOutput> PhasesOutput { get; }
    }
}
