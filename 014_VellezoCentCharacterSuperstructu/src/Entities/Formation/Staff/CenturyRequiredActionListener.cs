/*
 * Combines five CenturyBroadcaster events into one RequiredActionChanged event that carries no
 * data. The five events are person created, person destroyed, principalis assigned, appoint block
 * changed and pending notable individuals changed. The constructor subscribes one handler to each,
 * and Dispose removes the same five handlers. Until Dispose is called, the broadcaster keeps a
 * reference to this listener and keeps calling it. Each handler ignores its arguments and simply
 * raises the combined event, so subscribers must query the century state again to learn what
 * changed.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public sealed class CenturyRequiredActionListener : IDisposable
    {
        public event EventHandler RequiredActionChanged;
        
        private CenturyBroadcaster broadcaster;
        /// <summary>
        /// Set on the first Dispose call so that later calls return early instead of unsubscribing
        /// again.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The broadcaster must be non-null, because it is subscribed to right away and kept for
        /// unsubscribing in Dispose.
        /// </summary>
        public CenturyRequiredActionListener(CenturyBroadcaster broadcaster)
        {
            this.broadcaster = broadcaster;
            
            broadcaster.CenturyPersonCreated += Broadcaster_CenturyPersonCreated;
            broadcaster.CenturyPersonDestroyed += Broadcaster_CenturyPersonDestroyed;
            broadcaster.PrincipalisAssigned += Broadcaster_PrincipalisAssigned;
            broadcaster.PrincipalisAppointBlockChanged += Broadcaster_PrincipalisAppointBlockChanged;
            broadcaster.PendingNotableIndividualsChanged += Broadcaster_PendingNotableIndividualsChanged;
        }

        public void Dispose()
        {
            if (disposed)
                return;
            
            disposed = true;
            
            broadcaster.CenturyPersonCreated -= Broadcaster_CenturyPersonCreated;
            broadcaster.CenturyPersonDestroyed -= Broadcaster_CenturyPersonDestroyed;
            broadcaster.PrincipalisAssigned -= Broadcaster_PrincipalisAssigned;
            broadcaster.PrincipalisAppointBlockChanged -= Broadcaster_PrincipalisAppointBlockChanged;
            broadcaster.PendingNotableIndividualsChanged -= Broadcaster_PendingNotableIndividualsChanged;
        }

        /// <summary>
        /// The id of the created person is ignored; any creation counts as a possible change in
        /// what action is needed.
        /// </summary>
        private void Broadcaster_CenturyPersonCreated(object sender, long e)
        {
            OnRequiredActionChanged();
        }
        
        /// <summary>
        /// The id of the destroyed person is ignored, just as in the creation handler.
        /// </summary>
        private void Broadcaster_CenturyPersonDestroyed(object sender, long e)
        {
            OnRequiredActionChanged();
        }
        
        private void Broadcaster_PrincipalisAssigned(object sender, EventArgs e)
        {
            OnRequiredActionChanged();
        }
        
        private void Broadcaster_PrincipalisAppointBlockChanged(object sender, EventArgs e)
        {
            OnRequiredActionChanged();
        }
        
        private void Broadcaster_PendingNotableIndividualsChanged(object sender, EventArgs e)
        {
            OnRequiredActionChanged();
        }

        private void OnRequiredActionChanged()
        {
            // The listener is the sender and the args are EventArgs.Empty; when there are no
            // subscribers the null-conditional call does nothing.
            RequiredActionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
