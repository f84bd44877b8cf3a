/*
 * Runs one reckoning as soon as it is constructed. Both reckonings are computed from the current
 * scores, shown on the view, and then applied to the model. Finished is raised once the view
 * reports that it closed.
 */
using System;

namespace Vellezo.Cent.Camp.Training.Reckoning
{
    public class ActivitiesReckoningController
    {
        IActivitiesReckoningView view;
        ActivitiesReckoningModel model;

        public event EventHandler Finished;

        public ActivitiesReckoningController(IActivitiesReckoningView view, ActivitiesReckoningModel model)
        {
            this.view = view;
            this.model = model;

            this.view.Closed += View_Closed;

            var reckoningAdministration = model.GetReckoningAdministration();
            var reckoningDuties = model.GetReckoningDuties();
            this.view.DisplayReckoningAdministration(reckoningAdministration);
            this.view.DisplayReckoningDuties(reckoningDuties);

            // Applying comes last because it resets the scores; reading them afterwards would
            // yield the reset values.
            this.model.ApplyReckoning(reckoningAdministration, reckoningDuties);
        }

        void View_Closed(object sender, EventArgs e)
        {
            Finished?.Invoke(this, null);
        }
    }
}
