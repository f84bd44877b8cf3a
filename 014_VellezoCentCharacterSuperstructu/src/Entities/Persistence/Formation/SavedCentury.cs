/*
 * Serializable snapshot of one century: affiliation keys, stats, expertise, inventory,
 * people-generation state, saved people, size, last positions and fallen legionaries. The normal
 * constructor takes everything except the fallen list, which starts empty and grows through
 * AddFallenLegionary. Serialization uses ISerializable with explicit keys, and the deserializing
 * constructor reads exactly the keys GetObjectData writes. Only the last-positions entry is read
 * leniently, so data without it still loads. Every other key is required.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Common.Extensions;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence.Formation
{
    [System.Serializable]
    public class SavedCentury : ISerializable
    {
        /// <summary>
        /// Stored under the key "classification", not "affiliation".
        /// </summary>
        private CenturyAffiliationRecord affiliation;
        private CenturyStatsRecord stats;
        private ExpertiseTrackerTroopRecord expertiseTracker;
        private InventoryRecord inventory;

        private PeopleGenerationResourceRecord centuryPeopleGeneration;
        private SavedCenturyPeople centuryPeople;

        private CenturySizeRecord centurySize;

        private PeoplePositionRegisterRecord peoplePositionRegister;

        /// <summary>
        /// Has no removal method; entries are only appended.
        /// </summary>
        private List<ArchivedLegionaryRecord> fallenLegionaries;

        public SavedCentury(CenturyAffiliationRecord affiliation, CenturyStatsRecord stats, ExpertiseTrackerTroopRecord
            expertiseTracker, InventoryRecord inventory,
            PeopleGenerationResourceRecord centuryPeopleGeneration, SavedCenturyPeople centuryPeople,
            CenturySizeRecord centurySize, PeoplePositionRegisterRecord peoplePositionRegister)
        {
            this.affiliation = affiliation;
            this.stats = stats;
            this.expertiseTracker = expertiseTracker;
            this.inventory = inventory;
            this.centuryPeopleGeneration = centuryPeopleGeneration;
            this.centuryPeople = centuryPeople;
            this.centurySize = centurySize;
            this.peoplePositionRegister = peoplePositionRegister;

            // Fallen legionaries aren't constructor arguments. The list starts empty so
            // AddFallenLegionary works straight away.
            this.fallenLegionaries = new List<ArchivedLegionaryRecord>();
        }

        public SavedCentury(SerializationInfo info, StreamingContext context)
        {
            // Several key names differ from the field names ("classification", "count",
            // "characters"). They belong to the saved format and must match GetObjectData exactly.
            affiliation = (CenturyAffiliationRecord)info.GetValue("classification", typeof(CenturyAffiliationRecord));
            stats = (CenturyStatsRecord)info.GetValue("stats", typeof(CenturyStatsRecord));
            expertiseTracker = (ExpertiseTrackerTroopRecord)info.GetValue("expertise", typeof(ExpertiseTrackerTroopRecord));
            inventory = (InventoryRecord)info.GetValue("inventory", typeof(InventoryRecord));

            centuryPeopleGeneration = (PeopleGenerationResourceRecord)info.GetValue("generation", typeof(PeopleGenerationResourceRecord));
            centuryPeople = (SavedCenturyPeople)info.GetValue("characters", typeof(SavedCenturyPeople));

            centurySize = (CenturySizeRecord)info.GetValue("count", typeof(CenturySizeRecord));

            // A Lazy with no factory builds its value with PeoplePositionRegisterRecord's
            // parameterless constructor. The fallback record is therefore only created if it is
            // actually requested.
            peoplePositionRegister = info.GetValueOrDefault<PeoplePositionRegisterRecord>("lastPositions",
                new System.Lazy<PeoplePositionRegisterRecord>());

            // Read with plain GetValue, so data lacking the "fallen" entry fails to load.
            fallenLegionaries = (List<ArchivedLegionaryRecord>)info.GetValue("fallen", typeof(List<ArchivedLegionaryRecord>));
        }

        public CenturyAffiliationRecord Affiliation => affiliation;

        public CenturyStatsRecord Stats => stats;

        public ExpertiseTrackerTroopRecord ExpertiseTracker => expertiseTracker;

        public InventoryRecord Inventory => inventory;

        public PeopleGenerationResourceRecord CenturyPeopleGeneration => centuryPeopleGeneration;

        public SavedCenturyPeople CenturyPeople => centuryPeople;

        public CenturySizeRecord CenturySize => centurySize;

        public PeoplePositionRegisterRecord PeoplePositionRegister => peoplePositionRegister;

        /// <summary>
        /// Callers can read the list through this view but can't modify it. The underlying list is
        /// the one that gets serialized.
        /// </summary>
        public IReadOnlyCollection<ArchivedLegionaryRecord> FallenLegionaries => fallenLegionaries;

        public void AddFallenLegionary(ArchivedLegionaryRecord fallenLegionary)
        {
            fallenLegionaries.Add(fallenLegionary);
        }

        /// <summary>
        /// Writes the same nine keys the deserializing constructor reads. Adding a field means
        /// adding its key in both places.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("classification", affiliation);
            info.AddValue("stats", stats);
            info.AddValue("expertise", expertiseTracker);
            info.AddValue("inventory", inventory);

            info.AddValue("generation", centuryPeopleGeneration);
            info.AddValue("characters", centuryPeople);

            info.AddValue("count", centurySize);

            info.AddValue("lastPositions", peoplePositionRegister);

            info.AddValue("fallen", fallenLegionaries);
        }
    }
}
