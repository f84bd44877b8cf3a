/*
 * Relays century events to listeners that should outlive any single Century. ListenCentury
 * subscribes private handlers to the century's people set, UnlistenCentury removes them, and each
 * handler re-raises its event under the broadcaster's own event. CenturyChanged and
 * CenturyTransferred have no source here; they fire only when a caller invokes OnCenturyChange or
 * OnCenturyTransfer. Listeners subscribe here rather than on a Century, so CenturyAccessor can
 * swap centuries without anyone re-subscribing.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Accessors
{
    public class CenturyBroadcaster
    {
        //Events
        public event EventHandler<long> CenturyPersonCreated;
        public event EventHandler<long> CenturyPersonDestroyed;
        public event EventHandler PrincipalisAssigned;
        public event EventHandler PrincipalisAppointBlockChanged;
        public event EventHandler PendingNotableIndividualsChanged;
        public event EventHandler CenturyChanged;
        public event EventHandler CenturyTransferred;

        /// <summary>
        /// Unlike UnlistenCentury, this method has no null check, and a null century throws.
        /// Listening to the same century twice subscribes each handler twice, so each event would
        /// be relayed twice.
        /// </summary>
        public void ListenCentury(Century century)
        {
            century.CenturyPeople.PersonCreated += CenturyPeople_PersonCreated;
            century.CenturyPeople.PersonDestroyed += CenturyPeople_PersonDestroyed;
            century.CenturyPeople.PrincipalisAppointed += CenturyPeople_PrincipalisAppointed;
            century.CenturyPeople.AppointBlockChanged += CenturyPeople_AppointBlockChanged;
            century.CenturyPeople.PendingNotableIndividualsChanged += CenturyPeople_PendingNotableIndividualsChanged;
        }

        /// <summary>
        /// Accepting null lets CreateNewCentury call this unconditionally, even when no previous
        /// century exists.
        /// </summary>
        public void UnlistenCentury(Century century)
        {
            if (century != null)
            {
                century.CenturyPeople.PersonCreated -= CenturyPeople_PersonCreated;
                century.CenturyPeople.PersonDestroyed -= CenturyPeople_PersonDestroyed;
                century.CenturyPeople.PrincipalisAppointed -= CenturyPeople_PrincipalisAppointed;
                century.CenturyPeople.AppointBlockChanged -= CenturyPeople_AppointBlockChanged;
                century.CenturyPeople.PendingNotableIndividualsChanged -= CenturyPeople_PendingNotableIndividualsChanged;
            }
        }

        public void OnCenturyChange()
        {
            CenturyChanged?.Invoke(this, EventArgs.Empty);
        }

        public void OnCenturyTransfer()
        {
            CenturyTransferred?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// This relay forwards the original sender. The other people relays report the broadcaster
        /// itself as sender, and the three EventHandler relays pass null args.
        /// </summary>
        private void CenturyPeople_PersonCreated(object sender, long id)
        {
            CenturyPersonCreated?.Invoke(sender, id);
        }

        private void CenturyPeople_PersonDestroyed(object sender, long id)
        {
            CenturyPersonDestroyed?.Invoke(this, id);
        }

        private void CenturyPeople_PrincipalisAppointed(object sender, EventArgs e)
        {
            PrincipalisAssigned?.Invoke(this, null);
        }

        private void CenturyPeople_AppointBlockChanged(object sender, EventArgs e)
        {
            PrincipalisAppointBlockChanged?.Invoke(this, null);
        }

        private void CenturyPeople_PendingNotableIndividualsChanged(object sender, EventArgs e)
        {
            PendingNotableIndividualsChanged?.Invoke(this, null);
        }
    }
}
