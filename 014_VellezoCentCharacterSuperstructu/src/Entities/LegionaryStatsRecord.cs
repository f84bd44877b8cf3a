/*
 * Serializable stats snapshot of a legionary: the base class stores attributes, skills, morale,
 * fatigue and stress, and this class adds the character id, health and valor. Both constructors
 * chain to the base one, so the shared part is captured or restored first, and GetObjectData
 * writes the base entries before its own.
 */
using System.Runtime.Serialization;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Levelable.Records;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    [System.Serializable]
    public class LegionaryStatsRecord : PlayableStatsRecord, ISerializable
    {
        private long characterId;
        private HealthRecord health;
        private LevelableStatRecord valor;


        public LegionaryStatsRecord(long characterId, IAttributeSetLevelable attributes,
            Characters.Skills.ISkillSetLevelable skills, Morale morale,
            Fatigue fatigue, IHealth health, Stress stressTracker,
            ILevelableTrait valor) :
            base(attributes, skills, morale, fatigue, stressTracker)
        {
            this.characterId = characterId;

            this.health = new HealthRecord(health);
            // Valor is a levelable trait, so its record is made by LevelableStatRecordFactory
            // rather than by a fixed record constructor.
            this.valor = LevelableStatRecordFactory.MakeLevelableStatRecord(valor);
        }


        public LegionaryStatsRecord(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            characterId = info.GetInt64("id");

            health    = (HealthRecord) info.GetValue("health", typeof(HealthRecord));
            valor     = (LevelableStatRecord) info.GetValue("valor", typeof(LevelableStatRecord));
        }


        public long        CharacterId => characterId;
        public HealthRecord Health     => health;
        public LevelableStatRecord     Valor      => valor;


        #region ISerializable

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // The names "id", "health" and "valor" must differ from those the base class writes,
            // since SerializationInfo.AddValue throws on a name already present.
            info.AddValue("id", characterId);
            info.AddValue("health", health);
            info.AddValue("valor", valor);
        }

        #endregion
    }
}
