/*
 * Connects the summaries view's tab selector to its panels. Each tab event opens the matching
 * panel on the view, then either fills it with an overview from the model or passes it to a
 * sub-controller factory. Handlers are subscribed before OnInitialOpening, so any selection event
 * that call raises is already handled. NavigateTo is forwarded to the view's tab container.
 */
using System;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries
{
    public class SummariesController : INavigableTabContainer
    {
        private ISummariesView view;
        private SummariesModel model;
        private SummariesSubControllersFactory subFactories;

        public SummariesController(ISummariesView view, SummariesModel model,
            SummariesSubControllersFactory subControllersFactory)
        {
            this.view = view;
            this.model = model;
            this.subFactories = subControllersFactory;

            view.TabSelector.OverviewPlayerSelected += TabSelector_OverviewPlayerSelected;
            view.TabSelector.ReputationSelected += TabSelector_ReputationSelected;
            view.TabSelector.OverviewCenturySelected += TabSelector_OverviewCenturySelected;
            view.TabSelector.CenturyPeopleSelected += TabSelector_CenturyPeopleSelected;

            // Must stay after the subscriptions above; otherwise a selection raised during initial
            // opening would open nothing.
            view.TabSelector.OnInitialOpening();
        }

        public void NavigateTo(TabNavIdentifier destinationIdentifier)
        {
            view.NavigableTabContainer.NavigateTo(destinationIdentifier);
        }

        private void TabSelector_OverviewPlayerSelected(object sender, EventArgs e)
        {
            // A new overview is built on every selection, so reopening the tab shows current data.
            IPlayerOverviewDisplay overview = view.OpenPlayerOverview();
            overview.InitOverview(model.MakePlayerOverview());
        }

        private void TabSelector_ReputationSelected(object sender, EventArgs e)
        {
            IReputationView reputationView = view.OpenReputation();
            // The returned controller is not kept here; the reputation panel gets no change flag.
            subFactories.ReputationBrowsingFactory.MakeController(reputationView);
        }

        private void TabSelector_OverviewCenturySelected(object sender, EventArgs e)
        {
            ICenturyOverviewDisplay overview = view.OpenCenturyOverview();
            overview.InitOverview(model.MakeCenturyOverview());
        }

        private void TabSelector_CenturyPeopleSelected(object sender, EventArgs e)
        {
            ICenturyPeopleView people = view.OpenCenturyPeople();
            // Only the century people browser receives IsChangeAllowed.
            subFactories.CenturyPeopleBrowsingFactory.MakeController(people, model.IsChangeAllowed);
        }
    }
}
