/*
 * Summaries container. TabSelector chooses among four tabs, each opened through its own method,
 * and NavigableTabContainer handles navigation between tabs. The person generation and appoint
 * request events use the same event types as on ICenturyPeopleView.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries
{
    public interface ISummariesView
    {
        event EventHandler<PersonGenerationRequestedEventArgs> PersonGenerationRequested;
        event EventHandler<IPrincipalisRank> AppointRequested;

        ISummariesSelector TabSelector { get; }

        INavigableTabContainer NavigableTabContainer { get; }

        IPlayerOverviewDisplay OpenPlayerOverview();
        IReputationView OpenReputation();
        ICenturyOverviewDisplay OpenCenturyOverview();
        ICenturyPeopleView OpenCenturyPeople();
    }
}
