/*
 * Serializable save form of a levelable century skill set. For artillery and engineering it stores
 * a LevelableSkillRecord that holds the skill's potential and its level progress. It is built from
 * live skills and written and read through ISerializable under fixed keys.
 * CenturySkillSetLevelableFactory reads it back to rebuild the set.
 */
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Levelable.Records;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Characters.Skills
{
    [System.Serializable]
    public class LevelableCenturySkillRecordSet : ISerializable
    {
        LevelableSkillRecord artillery;
        LevelableSkillRecord engineering;

        public LevelableCenturySkillRecordSet(ICenturySkillSetLevelable skills)
        {
            this.artillery = MakeRecord(skills.LevelableArtillery);
            this.engineering = MakeRecord(skills.LevelableEngineering);
        }

        public LevelableCenturySkillRecordSet (SerializationInfo info, StreamingContext context)
        {
            // Keys must match GetObjectData; a missing key makes GetValue throw
            // SerializationException. Each nested record comes back through its own ISerializable
            // constructor.
            this.artillery = (LevelableSkillRecord)info.GetValue("artillery", typeof(LevelableSkillRecord));
            this.engineering = (LevelableSkillRecord)info.GetValue("engineering", typeof(LevelableSkillRecord));
        }

        /// <summary>
        /// Artillery
        /// </summary>
        public LevelableSkillRecord Artillery => this.artillery;
        /// <summary>
        /// Engineering
        /// </summary>
        public LevelableSkillRecord Engineering => this.engineering;

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("artillery", artillery);
            info.AddValue("engineering", engineering);
        }

        private LevelableSkillRecord MakeRecord(ILevelableSkill skill)
        {
            // The skill must also implement ILevelableWrapper, or this cast throws
            // InvalidCastException. The potential is read from the skill, and the level progress
            // goes through LevelableStatRecordFactory.
            return new LevelableSkillRecord(skill.PotentialValue, LevelableStatRecordFactory.MakeLevelableStatRecord((ILevelableWrapper)skill));
        }
    }
}
