/*
 * Serializable value snapshot of a Morale's basic morale and impetus, used by MoraleFactoryRecord
 * to restore it.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Characters.NonAbilities
{
    /// <summary>
    /// This is a struct, so each copy is independent and a default instance holds zeros.
    /// </summary>
    [Serializable]
    public struct MoraleRecord : ISerializable
    {
        int basicMorale;
        int impetus;

        public MoraleRecord(int basicMorale, int impetus)
        {
            this.basicMorale = basicMorale;
            this.impetus = impetus;
        }

        public MoraleRecord(Morale morale)
        {
            this.basicMorale = morale.BasicMorale;
            this.impetus = morale.Impetus;
        }

        /// <summary>
        /// The keys read here must match those written in GetObjectData.
        /// </summary>
        public MoraleRecord(SerializationInfo info, StreamingContext context)
        {
            basicMorale = (int)info.GetValue("basicMorale", typeof(int));
            impetus = (int)info.GetValue("impetus", typeof(int));
        }

        public int BasicMorale { get => basicMorale; }
        public int Impetus { get => impetus; }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("basicMorale", basicMorale);
            info.AddValue("impetus", impetus);
        }
    }
}
