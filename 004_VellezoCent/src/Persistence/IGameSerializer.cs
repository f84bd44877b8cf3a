/*
 * Storage contract for saved games of type T, with each save addressed by a serial number and a
 * text name. It also lists save info and prepares the save structure.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Persistence
{
    public interface IGameSerializer<T>
    {
        bool HasSavedGame(int serial, string textName);
        void Write(T gameData, int serial, string textName);
        T Read(int serial, string textName);
        void Erase(int serial, string textName);
        void CreateSaveStructureIfNotExists();
        IReadOnlyCollection<SaveInfo> RetrieveAllSaveInfo();
    }
}
