/*
 * Selection model for archived games. It keeps a snapshot of save info taken from the persistence
 * component and refreshed on demand. Deletion erases the file and raises SaveDeleted, and the
 * listening controller then refreshes and repopulates. Loading reads the archived player and
 * passes it to the browsing factory.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.Persistence.Selection;

namespace Vellezo.Cent.Persistence.ArchivedGames
{
    public class ArchivedGameSelectionModel : IPersistenceSelectionModel
    {
        private ArchivedGamePersistence persistence;
        private ArchivedGameBrowsingFactory archivedGameBrowsingFactory;
        private IReadOnlyCollection<SaveInfo> existingSaveInfos;

        public event EventHandler SaveDeleted;

        public ArchivedGameSelectionModel(ArchivedGamePersistence persistence, ArchivedGameBrowsingFactory archivedGameBrowsingFactory)
        {
            this.persistence = persistence;
            this.archivedGameBrowsingFactory = archivedGameBrowsingFactory;

            // Filled here so GetSaveInfos is not null when the controller populates the view right
            // after construction.
            RefreshSaveInfo();
        }

        public IReadOnlyCollection<SaveInfo> GetSaveInfos => existingSaveInfos;

        /// <summary>
        /// The snapshot is not refreshed here; a SaveDeleted listener must call RefreshSaveInfo, as
        /// the base controller does.
        /// </summary>
        public void Delete(int serial, string saveName)
        {
            persistence.Erase(serial, saveName);
            SaveDeleted?.Invoke(this, null);
        }

        public void RefreshSaveInfo()
        {
            // The persistence component returns the list sorted newest first by date.
            existingSaveInfos = persistence.RetrieveAllSaveInfo();
        }

        public void Load(SaveInfo archivedGameToLoad)
        {
            var archivedPlayer = persistence.Load(archivedGameToLoad.Serial, archivedGameToLoad.Name);
            archivedGameBrowsingFactory.MakeController(archivedPlayer, false);
        }
    }
}
