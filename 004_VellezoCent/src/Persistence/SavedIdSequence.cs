/*
 * Serializable record of the next character id, stored as a 64-bit value under the key
 * "characters"; GetInt64 throws if that key is missing. IdSequenceDataSaver fills it and
 * IdSequenceDataLoader applies it.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Persistence
{
    [Serializable]
    public class SavedIdSequence : ISerializable
    {
        private long nextCharacterId;

        public SavedIdSequence(long nextCharacterId)
        {
            this.nextCharacterId = nextCharacterId;
        }

        public SavedIdSequence(SerializationInfo info, StreamingContext context)
        {
            this.nextCharacterId = info.GetInt64("characters");
        }

        public long NextCharacterId { get => nextCharacterId; set => nextCharacterId = value; }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("characters", nextCharacterId);
        }
    }
}
