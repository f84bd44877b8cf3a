/*
 * Opens the summaries screen through the factory with the current AllowChanges value, then
 * navigates through an optional sequence of tab destinations.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries
{
    public class SummariesOpener
    {
        private SummariesFactory summariesFactory;
        /// <summary>
        /// Starts false as a field default, unlike the factory and model parameters, which default
        /// to true.
        /// </summary>
        private bool allowChanges;

        public SummariesOpener(SummariesFactory summariesFactory)
        {
            this.summariesFactory = summariesFactory;
        }

        public bool AllowChanges
        {
            get { return allowChanges; }
            set { allowChanges = value; }
        }

        public void OpenSummaries(ISummariesView summariesView)
        {
            // An empty destination sequence opens the screen on whatever tab the initial opening
            // selects.
            OpenSummaries(summariesView, Enumerable.Empty<TabNavIdentifier>());
        }

        public void OpenSummaries(ISummariesView summariesView, IEnumerable<TabNavIdentifier> destination)
        {
            // Navigation happens only after the controller exists and has subscribed to the tab
            // events; the controller itself is not kept.
            summariesFactory.MakeMainSummary(summariesView, allowChanges);

            // Destinations are applied one after another in sequence order.
            foreach (var dest in destination)
            {
                summariesView.NavigableTabContainer.NavigateTo(dest);
            }
        }
    }
}
