/*
 * Serializable stats snapshot shared by playable characters: levelable attribute and skill sets
 * plus morale, fatigue and stress, each wrapped in its record type. LegionaryStatsRecord derives
 * from it, chaining to the deserializing constructor and overriding the virtual GetObjectData, so
 * the entry names written here are reserved for the whole hierarchy.
 */
using System.Runtime.Serialization;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    [System.Serializable]
    public class PlayableStatsRecord : ISerializable
    {
        private LevelableAttributeRecordSet attributes;
        private LevelableSkillRecordSet     skills;
        private MoraleRecord                 morale;
        private FatigueRecord                fatigue;
        private StressRecord                 stress;


        public PlayableStatsRecord(IAttributeSetLevelable attributes, ISkillSetLevelable skills, Morale morale,
            Fatigue fatigue, Stress stressTracker)
        {
            // The set records are built from the levelable interfaces, unlike NpcRecord, which
            // stores the plain sets.
            this.attributes = new LevelableAttributeRecordSet(attributes);
            this.skills     = new LevelableSkillRecordSet(skills);

            this.morale = new MoraleRecord(morale);
            this.fatigue = new FatigueRecord(fatigue);
            this.stress = new StressRecord(stressTracker);
        }


        /// <summary>
        /// LegionaryStatsRecord chains to this constructor, so it must stay reachable from
        /// subclasses; the five entries are read under the same names GetObjectData writes, and a
        /// missing one makes SerializationInfo throw.
        /// </summary>
        public PlayableStatsRecord(SerializationInfo info, StreamingContext context)
        {
            attributes = (LevelableAttributeRecordSet) info.GetValue("attributes", typeof(LevelableAttributeRecordSet));
            skills     = (LevelableSkillRecordSet) info.GetValue("skills", typeof(LevelableSkillRecordSet));
            morale     = (MoraleRecord) info.GetValue("morale", typeof(MoraleRecord));
            fatigue    = (FatigueRecord) info.GetValue("fatigue", typeof(FatigueRecord));
            stress     = (StressRecord) info.GetValue("stress", typeof(StressRecord));
        }


        public LevelableAttributeRecordSet Attributes => attributes;
        public LevelableSkillRecordSet     Skills     => skills;
        public MoraleRecord                Morale     => morale;
        public FatigueRecord               Fatigue    => fatigue;
        public StressRecord                Stress     => stress;


        #region ISerializable

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("attributes", attributes);
            info.AddValue("skills", skills);

            info.AddValue("morale", morale);
            info.AddValue("fatigue", fatigue);
            info.AddValue("stress", stress);
        }

        #endregion
    }
}
