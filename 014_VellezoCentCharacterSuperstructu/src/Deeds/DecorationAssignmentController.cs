/*
 * Runs one decoration-award screen. On construction it asks the model to apply the pending
 * decorations, then hands the resulting presentation rows to the view. It re-raises the view's
 * Closed event as Finished.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    public class DecorationAssignmentController
    {
        private IDecorationAssignmentView view;
        private DecorationAssignmentModel model;

        public DecorationAssignmentController(IDecorationAssignmentView view, DecorationAssignmentModel model)
        {
            this.view = view;
            this.model = model;

            // Awards and opinion changes are applied here, inside the constructor, before anyone
            // can subscribe to Finished.
            Assignment();

            this.view.Closed += View_Closed;
        }

        public event EventHandler Finished;

        private void View_Closed(object sender, EventArgs e)
        {
            // Finished is raised with null event args, so handlers should not read them.
            Finished?.Invoke(this, null);
        }

        private void Assignment()
        {
            IReadOnlyCollection<DecorationAssignmentPresentation> assignment = model.AssignDecorations();
            view.ShowAssignment(assignment);
        }
    }
}
