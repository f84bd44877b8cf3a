using System;

namespace Vellezo.Cent.Camp.Training.Reckoning {
    /// <summary>
    /// Shows the reckoning of administration and duties and reports when it is closed.
    /// </summary>
    public interface IActivitiesReckoningView {
        event EventHandler Closed;

        void DisplayReckoningAdministration( ActivityReckoning administrationReckoning );

        void DisplayReckoningDuties( ActivityReckoning dutiesReckoning );
    }
}
