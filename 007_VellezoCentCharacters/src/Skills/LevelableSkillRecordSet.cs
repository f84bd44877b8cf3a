/*
 * Serializable save form of a legionary's four levelable skills: discipline, javelin, shield and
 * short sword. Each is stored as a LevelableSkillRecord holding potential and level progress. The
 * constructor snapshots a live ISkillSetLevelable, and the ISerializable constructor and
 * GetObjectData read and write the same four keys. SkillSetLevelableFactory reads the four records
 * back to rebuild a trainable skill set. Only these four records are written; no secondary weapon
 * values are kept.
 */
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Levelable.Records;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Characters.Skills
{
    [System.Serializable]
    public class LevelableSkillRecordSet : ISerializable
    {
        private LevelableSkillRecord discipline;
        private LevelableSkillRecord javelin;
        private LevelableSkillRecord shield;
        private LevelableSkillRecord shortSword;

        public LevelableSkillRecordSet(ISkillSetLevelable skills)
        {
            this.discipline = MakeRecord(skills.LevelableDiscipline);
            this.javelin = MakeRecord(skills.LevelableJavelin);
            this.shield = MakeRecord(skills.LevelableShield);
            this.shortSword = MakeRecord(skills.LevelableShortSword);
        }

        public LevelableSkillRecordSet (SerializationInfo info, StreamingContext context)
        {
            // Each key must match the one written in GetObjectData. A missing key makes GetValue
            // throw SerializationException, so renaming a key breaks loading of older saves.
            this.discipline = (LevelableSkillRecord)info.GetValue("discipline", typeof(LevelableSkillRecord));
            this.javelin = (LevelableSkillRecord)info.GetValue("javelin", typeof(LevelableSkillRecord));
            this.shield = (LevelableSkillRecord)info.GetValue("shield", typeof(LevelableSkillRecord));
            this.shortSword = (LevelableSkillRecord)info.GetValue("shortSword", typeof(LevelableSkillRecord));
        }
        /// <summary>
        /// Discipline
        /// </summary>
        public LevelableSkillRecord Discipline => this.discipline;
        /// <summary>
        /// Javelin
        /// </summary>
        public LevelableSkillRecord Javelin => this.javelin;
        /// <summary>
        /// Shield
        /// </summary>
        public LevelableSkillRecord Shield => this.shield;
        /// <summary>
        /// Short Sword
        /// </summary>
        public LevelableSkillRecord ShortSword => this.shortSword;

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("discipline", discipline);
            info.AddValue("javelin", javelin);
            info.AddValue("shield", shield);
            info.AddValue("shortSword", shortSword);
        }

        LevelableSkillRecord MakeRecord(ILevelableSkill skill)
        {
            // Builds the same record shape as LevelableCenturySkillRecordSet. The skill must also
            // implement ILevelableWrapper, or the cast throws InvalidCastException.
            return new LevelableSkillRecord(skill.PotentialValue, LevelableStatRecordFactory.MakeLevelableStatRecord((ILevelableWrapper)skill));
        }
    }
}
