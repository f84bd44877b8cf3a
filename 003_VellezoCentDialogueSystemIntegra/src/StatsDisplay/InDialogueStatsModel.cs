/*
 * Supplies the stats panel with overviews of the player, the century and single legionaries, all
 * read through an EntityAccessor. It turns events from the century broadcaster and the
 * EqSuspensionTracker into its own CenturyTransferred and RefreshRequesting events for the
 * controller. Legionary lookups go through a CenturyPersonOverviewFactory built from the current
 * century's people, and that factory is rebuilt on each transfer.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.DialogueSystemIntegration.StatsDisplay
{
    public class InDialogueStatsModel : IDisposable
    {
        public event EventHandler RefreshRequesting;
        public event EventHandler CenturyTransferred;

        private EntityAccessor entityAccessor;
        private EqSuspensionTracker eqSuspensionTracker;

        /// <summary>
        /// Built from the century people returned at construction or at the last transfer. It is
        /// replaced, not updated, when the century changes.
        /// </summary>
        private CenturyPersonOverviewFactory personOverviewFactory;
        private bool disposed;

        public InDialogueStatsModel(EntityAccessor entityAccessor, EqSuspensionTracker eqSuspensionTracker)
        {
            this.entityAccessor = entityAccessor;
            this.eqSuspensionTracker = eqSuspensionTracker;
            // This handler is added here and removed in Dispose.
            this.entityAccessor.GetCenturyAccessor().Broadcaster.CenturyTransferred += Broadcaster_CenturyTransferred;
            this.eqSuspensionTracker.EqSuspensionChanged += EqSuspensionTracker_EqSuspensionChanged;
            personOverviewFactory = new CenturyPersonOverviewFactory(entityAccessor.GetCenturyAccessor().GetCenturyPeople());
            disposed = false;
        }

        private void Broadcaster_CenturyTransferred(object sender, EventArgs e)
        {
            // The factory is rebuilt before either event fires, so handlers that ask for legionary
            // data see the new century. CenturyTransferred goes first, so the buttons are rebuilt
            // before the refresh.
            personOverviewFactory = new CenturyPersonOverviewFactory(entityAccessor.GetCenturyAccessor().GetCenturyPeople());
            CenturyTransferred?.Invoke(this, EventArgs.Empty);
            RefreshRequesting?.Invoke(this, EventArgs.Empty);
        }

        private void EqSuspensionTracker_EqSuspensionChanged(object sender, EventArgs e)
        {
            // An EqSuspension change only needs the shown values read again, so the button list is
            // left alone.
            RefreshRequesting?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerable<CharacterLabelData> GetLegionaryLabels()
        {
            // Builds a new list on each call from the accessor rather than from
            // personOverviewFactory, with one label per character holding its Id and Name.
            List<CharacterLabelData> legionaryLabels = new List<CharacterLabelData>();
            foreach (Character character in entityAccessor.GetCenturyAccessor().GetCenturyPeople().GetAllCharacters())
            {
                legionaryLabels.Add(new CharacterLabelData(character.Id, character.Name));
            }
            return legionaryLabels;
        }

        public PlayerOverview GetPlayerData()
        {
            // Player and century overviews are built anew on every call, not cached.
            return new PlayerOverview(entityAccessor.GetPlayerAccessor());
        }

        public CenturyOverview GetCenturyData()
        {
            return new CenturyOverview(entityAccessor.GetCenturyAccessor());
        }

        public CenturyPersonOverview GetLegionaryData(long legionaryId)
        {
            return personOverviewFactory.GetOverview(legionaryId);
        }

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                eqSuspensionTracker.EqSuspensionChanged -= EqSuspensionTracker_EqSuspensionChanged;
                entityAccessor.GetCenturyAccessor().Broadcaster.CenturyTransferred -= Broadcaster_CenturyTransferred;
            }
        }
    }
}
