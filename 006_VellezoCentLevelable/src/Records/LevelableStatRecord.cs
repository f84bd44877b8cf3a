/*
 * Save record for a level and its XP points. It writes and reads these through ISerializable.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Levelable.Records
{
    [Serializable]
    public class LevelableStatRecord : ISerializable
    {
        private int level;
        private int points;

        public LevelableStatRecord(int level, int points)
        {
            this.level = level;
            this.points = points;
        }

        /// <summary>
        /// Reads the same key names that GetObjectData writes, so the two must stay matched for
        /// saved data to load.
        /// </summary>
        public LevelableStatRecord(SerializationInfo info, StreamingContext context)
        {
            level = info.GetInt32("level");
            points = info.GetInt32("points");
        }

        public int Level => level;

        public int Points => points;

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("level", level);
            info.AddValue("points", points);
        }
    }
}
