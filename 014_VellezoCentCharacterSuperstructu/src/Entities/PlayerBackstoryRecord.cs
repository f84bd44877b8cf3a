/*
 * Serializable form of PlayerBackstory: the backstory id stored under "backstory" and the list of
 * rank ids under "ranks".
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    [System.Serializable]
    public class PlayerBackstoryRecord : ISerializable
    {
        private string backstoryId;
        private List<string> previouslyHeldRankIds;


        public PlayerBackstoryRecord(string backstoryId, IEnumerable<string> previouslyHeldRankIds)
        {
            this.backstoryId = backstoryId;
            // Copies the sequence into a new list; a null sequence makes the List constructor
            // throw ArgumentNullException.
            this.previouslyHeldRankIds = new List<string>(previouslyHeldRankIds);
        }


        public PlayerBackstoryRecord(SerializationInfo info, StreamingContext context)
        {
            backstoryId = info.GetString("backstory");
            // The stored value is cast back to List<string>, so it must have that type, as
            // GetObjectData writes it.
            previouslyHeldRankIds = (List<string>) info.GetValue("ranks", typeof(List<string>));
        }


        public string BackstoryId => backstoryId;
        public IEnumerable<string> PreviouslyHeldRankIds => previouslyHeldRankIds;


        #region ISerializable

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("backstory", backstoryId);
            info.AddValue("ranks", previouslyHeldRankIds);
        }

        #endregion
    }
}
