using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Persistence
{
    /// <summary>
    /// A principle is that this game's serializer is able from itself to serialize/deserialize the whole game state.
    /// This could be done with more than one serializer as long as they are coordinated with some higher mechanism.
    /// </summary>
    public abstract class GameSerializer<T> : ScriptableObject, IGameSerializer<T>
    {
        /// <summary>
        /// textName is paired with serial to form one save's identity. The same pair must be used
        /// for Read, Write and Erase.
        /// </summary>
        public abstract bool HasSavedGame(int serial, string textName);
        public abstract T Read(int serial, string textName);
        public abstract void Write(T gameData, int serial, string textName);
        public abstract void Erase(int serial, string textName);
        /// <summary>
        /// Write calls this first, so callers never need to prepare the directory.
        /// </summary>
        public abstract void CreateSaveStructureIfNotExists();
        public abstract IReadOnlyCollection<SaveInfo> RetrieveAllSaveInfo();
    }
}
