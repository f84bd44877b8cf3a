/*
 * Shows a read-only collection of decoration assignments and raises Closed when the view is
 * dismissed.
 */
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    public interface IDecorationAssignmentView
    {
        event EventHandler Closed;

        void ShowAssignment(IReadOnlyCollection<DecorationAssignmentPresentation> assignments);
    }
}
