using System;
using System.Collections.Generic;

namespace Vellezo.Cent.Persistence.Selection
{
    /// <summary>
    /// Defines the business logic behind the save/load panel.<br/>
    /// Retrieves the save info created by a particular game.<br/>
    /// Deleting a save file is the same for a saving or loading operation, and it is one of the actions that this abstraction takes care of.<br/>
    /// Game models have full control over which save names are viable because they use a naming service that some may override to apply particular rules.<br/>
    /// </summary>
    public abstract class PersistenceSelectionModel : IPersistenceSelectionModel
    {
        /// <summary>
        /// What interacts directly with the game data that relates to the outside world.
        /// </summary>
        protected GamePersistence gamePersistence;
        /// <summary>
        /// Null until a subclass calls RefreshSaveInfo; both shown subclasses do so in their
        /// constructors, before the base controller reads it.
        /// </summary>
        protected IReadOnlyCollection<SaveInfo> existingSaveInfos;

        /// <summary>
        /// Dispatched when a save file has been deleted.
        /// </summary>
        public event EventHandler SaveDeleted;

        /// <summary>
        /// Provides context for what data is being operated upon.
        /// </summary>
        /// <param name="gamePersistence">The model game this panel deals with.</param>
        protected PersistenceSelectionModel(GamePersistence gamePersistence)
        {
            this.gamePersistence = gamePersistence;
        }

        /// <summary>
        /// The referenced save information.<br/>
        /// Useful to know what is new and what needs to be overwritten.
        /// </summary>
        public IReadOnlyCollection<SaveInfo> GetSaveInfos => existingSaveInfos;

        /// <summary>
        /// Erases an existing save file.
        /// </summary>
        public void Delete(int serial, string saveName)
        {
            // The cached list is not updated here; the controller refreshes it in response to
            // SaveDeleted.
            gamePersistence.Erase(serial, saveName);
            // Raised with null arguments, so handlers must not read the EventArgs.
            SaveDeleted?.Invoke(this, null);
        }

        /// <summary>
        /// Overridden by the save model to hide restricted serials; the base version shows every
        /// save.
        /// </summary>
        public virtual void RefreshSaveInfo()
        {
            existingSaveInfos = RetrieveAllSaveInfo();
        }

        /// <summary>
        /// Retrieves the save info of a game model's saves.<br/>
        /// Also goes straight into the memory space reserved for storing the save info as a model variable.<br/>
        /// </summary>
        /// <returns>All save info of existing saves.</returns>
        protected IReadOnlyCollection<SaveInfo> RetrieveAllSaveInfo()
        {
            // Bypasses any subclass filter; callers that need filtering apply it to the result.
            return gamePersistence.RetrieveAllSaveInfo();
        }
    }
}
