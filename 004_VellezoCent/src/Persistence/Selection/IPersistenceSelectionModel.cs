/*
 * Model behind a save selection screen. It exposes the current save infos, deletes a save by
 * serial and name, raises SaveDeleted, and refreshes the list.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Persistence.Selection
{
    public interface IPersistenceSelectionModel
    {
        IReadOnlyCollection<SaveInfo> GetSaveInfos { get; }

        //// ReSharper disable once EventNeverSubscribedTo.Global
        event System.EventHandler SaveDeleted;

        void Delete(int serial, string saveName);
        void RefreshSaveInfo();
    }
}
