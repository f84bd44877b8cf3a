/*
 * Turns live character data into serializable stat records for the player, the century and each
 * legionary. PlayerNameRecord and PlayerStatsRecord implement ISerializable by hand: GetObjectData
 * writes values under string keys, and a constructor taking SerializationInfo reads them back
 * under the same keys. StatsRecordFactory is the entry point. It pulls values from a
 * PlayerAccessor, a CenturyAccessor or a Legionary and passes them to the record constructors.
 * TrainableEntity pairs an attribute set with a skill set, and the legionary path reads both from
 * it.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Vellezo.Cent.Characters;

using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Characters.Opinions;

using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;

using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities {
    /// <summary>
    /// The keys "praenomen", "nomen" and "cognomen" are shared by GetObjectData and the
    /// deserialization constructor, so renaming one side alone stops saved names from loading.
    /// </summary>
    [Serializable]
    public struct PlayerNameRecord: ISerializable {
        private string praenomen;
        private string nomen;
        private string cognomen;
        public PlayerNameRecord(string praenomen, string nomen, string cognomen) {
            this.praenomen = praenomen;
            this.nomen = nomen;
            this.cognomen = cognomen;
        }
        public PlayerNameRecord(SerializationInfo info, StreamingContext context) {
            this.praenomen = info.GetString("praenomen");
            this.nomen = info.GetString("nomen");
            this.cognomen = info.GetString("cognomen");
        }
        public string Praenomen => praenomen;
        public string Nomen => nomen;
        public string Cognomen => cognomen;
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("praenomen", this.praenomen);
            info.AddValue("nomen", this.nomen);
            info.AddValue("cognomen", this.cognomen);
        }   
    }
    [Serializable]
    public class PlayerStatsRecord: PlayableStatsRecord, ISerializable {
        private long characterId;
        private HealthRecord health;
        private TraitSetRecord traits;
        private OpinionSetRecord opinions;
        public PlayerStatsRecord(
            long characterId, 
            IAttributeSetLevelable attributes, 
            ISkillSetLevelable skills, 
            Morale morale,
            Fatigue fatigue,
            IHealth health,
            Stress stressTracker, 
            TraitSet traits, 
            OpinionSet opinions) : base(attributes, skills, morale, fatigue, stressTracker) 
        {
            this.characterId = characterId;
            // New HealthRecord, TraitSetRecord and OpinionSetRecord objects are built from the
            // values passed in, so the fields hold those record types rather than the IHealth,
            // TraitSet and OpinionSet given.
            this.health = new HealthRecord(health);
            this.traits = new TraitSetRecord(traits);
            this.opinions = new OpinionSetRecord(opinions);
        }
        /// <summary>
        /// The base restores its own values from the same SerializationInfo first. The id is read
        /// from the key "id", not from the field name, and every key here must match GetObjectData
        /// exactly.
        /// </summary>
        public PlayerStatsRecord(SerializationInfo info, StreamingContext context): base(info, context) {
            this.characterId = info.GetInt64("id");
            this.health = (HealthRecord)info.GetValue("health", typeof(HealthRecord));
            this.traits = (TraitSetRecord)info.GetValue("traits", typeof(TraitSetRecord));
            this.opinions = (OpinionSetRecord)info.GetValue("opinions", typeof(OpinionSetRecord));
        }
        public long CharacterId => characterId;
        public HealthRecord Health => health;
        public TraitSetRecord Traits => traits;
        public OpinionSetRecord Opinions => opinions;
        /// <summary>
        /// Calls the base first so its values and the keys added here land in one
        /// SerializationInfo, which the deserialization constructor reads back in the same order.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
            info.AddValue("id", this.characterId);
            info.AddValue("health", this.health);
            info.AddValue("traits", this.traits);
            info.AddValue("opinions", this.opinions);
        }
    }

    public static class StatsRecordFactory {

        public static PlayerStatsRecord MakePlayerRecord(PlayerAccessor accessor) {
            // Morale, fatigue and health come from the character's non-ability stats; attributes,
            // skills, stress, traits and opinions come from the accessor.
            NonAbilitySet nonAbilities = accessor.GetCharacter().NonAbilityStats;
            return new PlayerStatsRecord(
                accessor.GetCharacter().Id, 
                accessor.GetAttributesLevelable(), 
                accessor.GetSkillsLevelable(), 
                nonAbilities.Morale, 
                nonAbilities.Fatigue,
                nonAbilities.Health, 
                accessor.GetStressTracker(), 
                accessor.GetTraits(), 
                accessor.GetOpinions());
        }

        public static CenturyStatsRecord MakeCenturyRecord(CenturyAccessor accessor) {
            // Unlike the player path, morale and fatigue come from the military unit, and the
            // record carries century-specific skills instead of an id, health, traits or opinions.
            MilitaryUnit unit = accessor.GetUnit();
            return new CenturyStatsRecord(
                accessor.GetAttributesLevelable(),
                accessor.GetSkillsLevelable(),
                accessor.GetCenturySpecificSkillsLevelable(),
                unit.Morale,
                unit.Fatigue,
                accessor.GetStressTracker());
        }
        /// <summary>
        /// Builds one record per legionary, in the order GetAllLegionaries yields them; an empty
        /// century gives an empty list, not null.
        /// </summary>
        public static IReadOnlyCollection<LegionaryStatsRecord> MakeCenturyPeopleRecord(CenturyPersonSet centuryPeople) {
            List<LegionaryStatsRecord> records = new List<LegionaryStatsRecord>();
            foreach (Legionary legionary in centuryPeople.GetAllLegionaries()) {
                records.Add(MakeLegionaryRecord(legionary));
            }
            return records;
        }
        public static LegionaryStatsRecord MakeLegionaryRecord(Legionary legionary) {
            // Attributes and skills come from the trainable wrapper, morale, fatigue and health
            // from the contained character, and stress and valor from the legionary itself.
            TrainableEntity entity = legionary.TrainablePerson;
            NonAbilitySet nonAbilities = legionary.ContainedCharacter.NonAbilityStats;
            return new LegionaryStatsRecord(
                legionary.ContainedCharacter.Id,
                entity.Attributes,
                entity.Skills,
                nonAbilities.Morale,
                nonAbilities.Fatigue,
                nonAbilities.Health,
                legionary.StressTracker,
                legionary.Valor
            );
        }
    }

    /// <summary>
    /// Both sets are fixed in the constructor and handed out unchanged.
    /// </summary>
    public class TrainableEntity {
        private readonly IAttributeSetLevelable attributes;
        private readonly ISkillSetLevelable skills;

        public TrainableEntity(IAttributeSetLevelable attributes, ISkillSetLevelable skills) {
            this.attributes = attributes;
            this.skills = skills;
        }

        public IAttributeSetLevelable Attributes => attributes;
        public ISkillSetLevelable Skills => skills;
    }
}
