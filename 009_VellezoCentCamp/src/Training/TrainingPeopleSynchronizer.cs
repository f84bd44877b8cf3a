using System;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Camp.Training.Accessors;

namespace Vellezo.Cent.Camp.Training
{
    /// <summary>
    /// Sychronizes all the training handlers with the people
    /// </summary>
    public sealed class TrainingPeopleSynchronizer : IDisposable
    {
        /// <summary>
        /// Provides access to the centurion's people (notable individuals, and principalises)
        /// </summary>
        private readonly CenturyAccessor centuryAccessor;

        /// <summary>
        /// Provides access to training components
        /// </summary>
        private readonly TrainingAccessor trainingAccessor;

        /// <summary>
        /// Indicates whether this instance has already been disposed of.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Initiates an instance of the TrainingSynchronizer
        /// </summary>
        /// <param name="centuryAccessor"></param>
        /// <param name="trainingAccessor"></param>
        public TrainingPeopleSynchronizer(CenturyAccessor centuryAccessor, TrainingAccessor trainingAccessor)
        {
            this.trainingAccessor = trainingAccessor;
            this.centuryAccessor = centuryAccessor;

            // Both handlers keep this object alive through the broadcaster until Dispose is
            // called.
            this.centuryAccessor.Broadcaster.CenturyPersonCreated += CenturyBroadcaster_CenturyPersonCreated;
            this.centuryAccessor.Broadcaster.CenturyPersonDestroyed += Broadcaster_CenturyPersonDestroyed;
        }

        /// <see cref="IDisposable.Dispose()"/>
        public void Dispose()
        {
            // A second Dispose does nothing, so handlers are never removed twice.
            if (disposed)
                return;

            disposed = true;

            centuryAccessor.Broadcaster.CenturyPersonCreated -= CenturyBroadcaster_CenturyPersonCreated;
            centuryAccessor.Broadcaster.CenturyPersonDestroyed -= Broadcaster_CenturyPersonDestroyed;
        }

        /// <summary>
        /// Configure the troop training modules to match the new guy.
        /// </summary>
        /// <param name="sender">The pool of centurion people.</param>
        /// <param name="personId">The id of the new guy.</param>
        /// <exception cref="Exception">New guy not found.</exception>
        private void CenturyBroadcaster_CenturyPersonCreated(object sender, long personId)
        {
            // The manager gets the person first, even if the lookup below fails and throws.
            trainingAccessor.GetTroopAccessor().GetManager().AddPerson(personId);

            // A creation event for an id the people set cannot find is treated as broken state and
            // throws.
            if (centuryAccessor.GetCenturyPeople().TryGetById(personId, out Legionary legionary))
                trainingAccessor.GetBuffersAccessor().GetBuffers().AddPerson(personId, legionary);
            else
                throw new Exception(string.Format("Newly created legionary with id '{0}' could not be found", personId));
        }

        /// <summary>
        /// Remove the person from the troop training.
        /// </summary>
        /// <param name="id">The id of the person being destroyed.</param>
        private void Broadcaster_CenturyPersonDestroyed(object sender, long id)
        {
            // Both training records are dropped on the same event so manager and buffers keep the
            // same people.
            trainingAccessor.GetTroopAccessor().GetManager().RemovePerson(id);
            trainingAccessor.GetBuffersAccessor().GetBuffers().RemovePerson(id);
        }
    }
}
