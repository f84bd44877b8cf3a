/*
 * Serializable pair linking a character id to a specialization id string, written and read by .NET
 * custom serialization under the keys "character" and "specialization".
 */
using System;
using System.Runtime.Serialization;


namespace Vellezo.Cent.Camp.Training
{
    [Serializable]
    public class CharacterSpecializationRecord : ISerializable
    {
        public CharacterSpecializationRecord(long characterId, string specializationId)
        {
            this.characterId = characterId;
            this.specializationId = specializationId;
        }

        /// <summary>
        /// Deserialization constructor; its keys must match those written in GetObjectData, since
        /// GetInt64 and GetString throw when a key is missing.
        /// </summary>
        public CharacterSpecializationRecord(SerializationInfo info, StreamingContext context)
        {
            characterId = info.GetInt64("character");
            specializationId = info.GetString("specialization");
        }


        private long                characterId;
        private string              specializationId;


        public long CharacterId{ get{ return characterId; } }
        public string SpecializationId{ get { return specializationId; } }


        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("character", characterId);
            info.AddValue("specialization", specializationId);
        }
    }
}
