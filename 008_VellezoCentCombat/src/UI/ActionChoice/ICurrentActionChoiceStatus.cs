using System;
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.UI.ActionChoice
{
    /// <summary>
    /// The fighter choosing an action now, its runner and the actions open to it.
    /// </summary>
    public interface ICurrentActionChoiceStatus
    {
        IFighter Fighter { get; }
        IActionRunner ActionRunner { get; }
        IEnumerable<ActionType> AccessibleActions { get; }

        event EventHandler AttitudeChanged;
        event EventHandler ActionExecutionStarting;
    }
}
