/*
 * A serializable snapshot of a PeopleGenerationResource's tier quantities. For each of the
 * thirteen abilities it keeps a list of AbilityTierQuantityRecord values pairing a tier's
 * configuration Id with that tier's Quantity. The first constructor reads a live resource.
 * GetObjectData and the (SerializationInfo, StreamingContext) constructor write and read the same
 * thirteen lowercase keys, so any renamed or added key must change in both. The range calculator
 * and ordered tiers are not stored.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    /// <summary>
    /// Because the class implements ISerializable, the formatter calls GetObjectData when writing
    /// and the special constructor when reading, instead of copying fields automatically.
    /// </summary>
    [Serializable]
    public class PeopleGenerationResourceRecord : ISerializable
    {
        /// <summary>
        /// Each list holds one record per tier, in the order of that ability's
        /// AbilityGeneration.Tiers, which is configuration order.
        /// </summary>
        private List<AbilityTierQuantityRecord> strength;

        private List<AbilityTierQuantityRecord> constitution;

        private List<AbilityTierQuantityRecord> endurance;

        private List<AbilityTierQuantityRecord> quickness;

        private List<AbilityTierQuantityRecord> coordination;

        private List<AbilityTierQuantityRecord> charisma;

        private List<AbilityTierQuantityRecord> awareness;

        private List<AbilityTierQuantityRecord> intellect;

        private List<AbilityTierQuantityRecord> bravery;

        private List<AbilityTierQuantityRecord> sword;

        private List<AbilityTierQuantityRecord> shield;

        private List<AbilityTierQuantityRecord> javelin;

        private List<AbilityTierQuantityRecord> discipline;

        /// <summary>
        /// Each ability's records are built from the resource's current tiers at construction.
        /// Later changes to the resource are not reflected.
        /// </summary>
        public PeopleGenerationResourceRecord(PeopleGenerationResource resource)
        {
            strength = MakeAbilityGenerationRecords(resource.Strength);
            constitution = MakeAbilityGenerationRecords(resource.Constitution);
            endurance = MakeAbilityGenerationRecords(resource.Endurance);
            quickness = MakeAbilityGenerationRecords(resource.Quickness);
            coordination = MakeAbilityGenerationRecords(resource.Coordination);
            charisma = MakeAbilityGenerationRecords(resource.Charisma);
            awareness = MakeAbilityGenerationRecords(resource.Awareness);
            intellect = MakeAbilityGenerationRecords(resource.Intellect);
            bravery = MakeAbilityGenerationRecords(resource.Bravery);
            sword = MakeAbilityGenerationRecords(resource.Sword);
            shield = MakeAbilityGenerationRecords(resource.Shield);
            javelin = MakeAbilityGenerationRecords(resource.Javelin);
            discipline = MakeAbilityGenerationRecords(resource.Discipline);
        }

        /// <summary>
        /// SerializationInfo.GetValue throws SerializationException when a key is absent, so data
        /// missing any of the thirteen keys fails to load rather than defaulting. Each value is
        /// cast back to List&lt;AbilityTierQuantityRecord&gt;.
        /// </summary>
        public PeopleGenerationResourceRecord(SerializationInfo info, StreamingContext context)
        {
            strength = (List<AbilityTierQuantityRecord>)info.GetValue("strength", typeof(List<AbilityTierQuantityRecord>));
            constitution = (List<AbilityTierQuantityRecord>)info.GetValue("constitution", typeof(List<AbilityTierQuantityRecord>));
            endurance = (List<AbilityTierQuantityRecord>)info.GetValue("endurance", typeof(List<AbilityTierQuantityRecord>));
            quickness = (List<AbilityTierQuantityRecord>)info.GetValue("quickness", typeof(List<AbilityTierQuantityRecord>));
            coordination = (List<AbilityTierQuantityRecord>)info.GetValue("coordination", typeof(List<AbilityTierQuantityRecord>));
            charisma = (List<AbilityTierQuantityRecord>)info.GetValue("charisma", typeof(List<AbilityTierQuantityRecord>));
            awareness = (List<AbilityTierQuantityRecord>)info.GetValue("awareness", typeof(List<AbilityTierQuantityRecord>));
            intellect = (List<AbilityTierQuantityRecord>)info.GetValue("intellect", typeof(List<AbilityTierQuantityRecord>));
            bravery = (List<AbilityTierQuantityRecord>)info.GetValue("bravery", typeof(List<AbilityTierQuantityRecord>));
            sword = (List<AbilityTierQuantityRecord>)info.GetValue("sword", typeof(List<AbilityTierQuantityRecord>));
            shield = (List<AbilityTierQuantityRecord>)info.GetValue("shield", typeof(List<AbilityTierQuantityRecord>));
            javelin = (List<AbilityTierQuantityRecord>)info.GetValue("javelin", typeof(List<AbilityTierQuantityRecord>));
            discipline = (List<AbilityTierQuantityRecord>)info.GetValue("discipline", typeof(List<AbilityTierQuantityRecord>));
        }

        /// <summary>
        /// Each property returns the stored list itself as IReadOnlyCollection, without copying it.
        /// </summary>
        public IReadOnlyCollection<AbilityTierQuantityRecord> Strength { get => strength; }
        public IReadOnlyCollection<AbilityTierQuantityRecord> Constitution { get => constitution; }
        public IReadOnlyCollection<AbilityTierQuantityRecord> Endurance { get => endurance; }
        public IReadOnlyCollection<AbilityTierQuantityRecord> Quickness { get => quickness; }
        public IReadOnlyCollection<AbilityTierQuantityRecord> Coordination { get => coordination; }
        public IReadOnlyCollection<AbilityTierQuantityRecord> Charisma { get => charisma; }
        public IReadOnlyCollection<AbilityTierQuantityRecord> Awareness { get => awareness; }
        public IReadOnlyCollection<AbilityTierQuantityRecord> Intellect { get => intellect; }
        public IReadOnlyCollection<AbilityTierQuantityRecord> Bravery { get => bravery; }
        public IReadOnlyCollection<AbilityTierQuantityRecord> Sword { get => sword; }
        public IReadOnlyCollection<AbilityTierQuantityRecord> Shield { get => shield; }
        public IReadOnlyCollection<AbilityTierQuantityRecord> Javelin { get => javelin; }
        public IReadOnlyCollection<AbilityTierQuantityRecord> Discipline { get => discipline; }

        /// <summary>
        /// Writes the thirteen lists under the keys the deserialization constructor reads. The
        /// order of the keys does not matter, but their spelling must match exactly.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("strength", strength);
            info.AddValue("constitution", constitution);
            info.AddValue("endurance", endurance);
            info.AddValue("quickness", quickness);
            info.AddValue("coordination", coordination);
            info.AddValue("charisma", charisma);
            info.AddValue("awareness", awareness);
            info.AddValue("intellect", intellect);
            info.AddValue("bravery", bravery);
            info.AddValue("sword", sword);
            info.AddValue("shield", shield);
            info.AddValue("javelin", javelin);
            info.AddValue("discipline", discipline);
        }

        /// <summary>
        /// Walks the tiers in order and makes one record per tier. A generation with no tiers gives
        /// an empty list.
        /// </summary>
        private List<AbilityTierQuantityRecord> MakeAbilityGenerationRecords(AbilityGeneration abilityGeneration)
        {
            var outputList = new List<AbilityTierQuantityRecord>();

            foreach (var tier in abilityGeneration.Tiers)
            {
                outputList.Add(MakeQuantityRecord(tier));
            }

            return outputList;
        }

        private AbilityTierQuantityRecord MakeQuantityRecord(AbilityTier tier)
        {
            // Stores only the configuration Id and the Quantity. The tier's other settings are
            // expected to be found again by Id.
            return new AbilityTierQuantityRecord(tier.TierSettings.Id, tier.Quantity);
        }
    }
}
