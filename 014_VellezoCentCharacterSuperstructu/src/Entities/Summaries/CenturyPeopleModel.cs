/*
 * Model behind the century people screen. It reads century people, fallen people and past
 * centuries through the EntityAccessor on each request, computes century valor from current and
 * fallen people, and builds per-person overviews. It listens to the century broadcaster. Creating
 * or destroying a person, or assigning a principalis, raises CompositionChanged, and an
 * appoint-block change raises AppointBlockChanged. Dispose detaches these broadcaster handlers.
 */
using System;

using Vellezo.Cent.Characters.Traits;

using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries {
    public sealed class CenturyPeopleModel: IDisposable {
        private EntityAccessor entityAccessor;

        private CenturyValorCalculator centuryValorCalculator;

        private PrincipalesRankTable principalesRanks;

        /// <summary>
        /// Built from the people set obtained at construction, whereas GetCenturyPeople asks the
        /// accessor again on every call.
        /// </summary>
        private CenturyPersonOverviewFactory personOverviewFactory;

        private readonly bool isChangeAllowed;

        private bool disposed = false;

        public event EventHandler CompositionChanged;
        public event EventHandler AppointBlockChanged;

        public CenturyPeopleModel(
            EntityAccessor entityAccessor,
            CenturyValorCalculator centuryValorCalculator,
            PrincipalesRankTable principalesRanks,
            bool isChangeAllowed) {
            this.entityAccessor = entityAccessor;
            this.centuryValorCalculator = centuryValorCalculator;
            this.principalesRanks = principalesRanks;

            CenturyAccessor centuryAccessor = entityAccessor.GetCenturyAccessor();
            personOverviewFactory = new CenturyPersonOverviewFactory(centuryAccessor.GetCenturyPeople());

            // These subscriptions keep the model reachable from the broadcaster until Dispose
            // removes them.
            centuryAccessor.Broadcaster.CenturyPersonCreated += Broadcaster_CenturyPersonCreated;
            centuryAccessor.Broadcaster.CenturyPersonDestroyed += Broadcaster_CenturyPersonDestroyed;
            centuryAccessor.Broadcaster.PrincipalisAssigned += Broadcaster_PrincipalisAssigned;
            centuryAccessor.Broadcaster.PrincipalisAppointBlockChanged += Broadcaster_PrincipalisAppointBlockChanged;

            this.isChangeAllowed = isChangeAllowed;
            this.disposed = false;
        }

        public bool IsChangeAllowed => isChangeAllowed;
        public PrincipalesRankTable PrincipalesRanks => principalesRanks;

        public CenturyPersonSet GetCenturyPeople() {
            return this.entityAccessor.GetCenturyAccessor().GetCenturyPeople();
        }

        /// <summary>
        /// Valor depends on the fallen as well as the current people, and both sets are fetched
        /// anew for each calculation.
        /// </summary>
        public int GetCenturyValor() {
            return this.centuryValorCalculator.GetCenturyValor(
                this.GetCenturyPeople(),
                entityAccessor.GetCenturyAccessor().GetFallenPeople());
        }

        public CenturyPersonOverview GetPerson(long personId) {
            return this.personOverviewFactory.GetOverview(personId);
        }

        public ArchivedPersonSet GetFallenPeople() {
            return entityAccessor.GetCenturyAccessor().GetFallenPeople();
        }

        public ArchivedCenturySet GetPastCenturies() {
            return entityAccessor.GetPlayerAccessor().GetPastCenturies();
        }

        /// <summary>
        /// Public so that other code can request a repaint, as the controller does after a nickname
        /// change. Handlers receive null as the event arguments.
        /// </summary>
        public void OnCompositionChanged() {
            this.CompositionChanged?.Invoke(this, null);
        }

        public void Dispose() {
            // The disposed flag makes a second Dispose do nothing, so the handlers are removed at
            // most once.
            if (!this.disposed) {
                this.disposed = true;
                CenturyAccessor centuryAccessor = entityAccessor.GetCenturyAccessor();
                centuryAccessor.Broadcaster.CenturyPersonCreated -= Broadcaster_CenturyPersonCreated;
                centuryAccessor.Broadcaster.CenturyPersonDestroyed -= Broadcaster_CenturyPersonDestroyed;
                centuryAccessor.Broadcaster.PrincipalisAssigned -= Broadcaster_PrincipalisAssigned;
                centuryAccessor.Broadcaster.PrincipalisAppointBlockChanged -= Broadcaster_PrincipalisAppointBlockChanged;
            }
        }

        private void Broadcaster_CenturyPersonCreated(object sender, long personId) {
            this.OnCompositionChanged();
        }

        private void Broadcaster_CenturyPersonDestroyed(object sender, long e) {
            this.OnCompositionChanged();
        }

        private void Broadcaster_PrincipalisAssigned(object sender, EventArgs e) {
            this.OnCompositionChanged();
        }

        /// <summary>
        /// Kept apart from CompositionChanged so that a block change repaints only the appoint
        /// block, not the people list.
        /// </summary>
        private void Broadcaster_PrincipalisAppointBlockChanged(object sender, EventArgs e) {
            this.AppointBlockChanged?.Invoke(this, null);
        }
    }
}
