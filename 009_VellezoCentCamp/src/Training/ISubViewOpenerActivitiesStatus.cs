/*
 * Sub-view opener that opens and returns the activities status view.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Camp.Training {
    public interface ISubViewOpenerActivitiesStatus : ISubViewOpener {

        IActivitiesStatusView OpenActivitiesStatus();
    }
}
