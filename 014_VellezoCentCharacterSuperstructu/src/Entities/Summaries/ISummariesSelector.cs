/*
 * Selector for the four summary tabs. It raises one event for each tab and has a hook for the
 * initial opening.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries
{
    public interface ISummariesSelector
    {
        event EventHandler OverviewPlayerSelected;
        event EventHandler ReputationSelected;
        event EventHandler OverviewCenturySelected;
        event EventHandler CenturyPeopleSelected;

        void OnInitialOpening();
    }
}
