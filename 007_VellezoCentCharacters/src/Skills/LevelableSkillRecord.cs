/*
 * Serializable pair of a skill's potential value and its level-progress record; both skill record
 * sets are made of these.
 */
using Vellezo.Cent.Levelable.Records;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Characters.Skills
{
    [System.Serializable]
    public class LevelableSkillRecord : ISerializable
    {
        private int potentialValue;
        private LevelableStatRecord statCurrent;

        public LevelableSkillRecord(int potentialValue, LevelableStatRecord statCurrent)
        {
            this.potentialValue = potentialValue;
            this.statCurrent = statCurrent;
        }

        /// <summary>
        /// The stat record sits under the key "current" although the member is StatCurrent. This
        /// constructor and GetObjectData must keep that key in step, or loading throws
        /// SerializationException.
        /// </summary>
        public LevelableSkillRecord (SerializationInfo info, StreamingContext context)
        {
            potentialValue = info.GetInt32("potentialValue");
            // The nested LevelableStatRecord is restored by the formatter, so its type must also
            // be serializable.
            statCurrent = (LevelableStatRecord)info.GetValue("current", typeof(LevelableStatRecord));
        }

        /// <summary>
        /// Potential Value
        /// </summary>
        public int PotentialValue => this.potentialValue;
        /// <summary>
        /// Stat Current
        /// </summary>
        public LevelableStatRecord StatCurrent => this.statCurrent;

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("potentialValue", potentialValue);
            info.AddValue("current", statCurrent);
        }
    }
}
