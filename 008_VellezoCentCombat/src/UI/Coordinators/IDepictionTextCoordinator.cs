using System;
using Vellezo.Cent.Combat.Actions.Outcome.Consequences;
using Vellezo.Cent.Combat.Actions.Outcome.Depictors;
using Vellezo.Cent.Combat.Actions.Outcome.Output;

namespace Vellezo.Cent.Combat.UI.Coordinators
{
    /// <summary>
    /// Shows an action's outcome and its aftermath, telling when each part has been shown.
    /// </summary>
    public interface IDepictionTextCoordinator
    {
        event EventHandler RepresentationOutcomeShown;
        event EventHandler RepresentationCompleted;

        void CoordinateActionRepresentation(ActionFullOutput actionOutput, IOutcomeDepictor depictor);
        void CoordinateEndOfAction(IPostApplyOutput postApplyOutput, IOutcomeDepictor depictor);
    }
}
