/*
 * The top-level serializable record of the player's save data, using custom ISerializable
 * serialization. It holds twelve fields under fixed string keys: GetObjectData writes all of them,
 * and the serialization constructor reads all of them back. The main constructor takes every field
 * except the pending sacrifice, which is set through its property only when one exists. The
 * collections are exposed as read-only views of the lists the constructor received.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Vellezo.Cent.CharacterSuperstructure.Entities.Acquisitions;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence
{

    [Serializable]
    public class SavedPlayer : ISerializable
    {
        /// <summary>
        /// These key strings are the save-file contract. Changing one breaks loading of saves
        /// written with the old key, because GetValue and GetString throw when a key is missing.
        /// </summary>
        private const string NAME_KEY = "name";
        private const string STATS_KEY = "stats";
        private const string EXPERTISE_KEY = "expertise";
        private const string INVENTORY_KEY = "inventory";
        private const string PERSONAL_PROPERTY_KEY = "personalProperty";
        private const string ALTARS_KEY = "altars";
        private const string PENDING_SACRIFICE_KEY = "pendingSacrifice";
        private const string RANK_KEY = "rank";
        private const string BACKSTORY_KEY = "backstory";
        private const string ENEMY_REGISTER_KEY = "enemyRegister";
        private const string DECORATIONS_KEY = "decorations";
        private const string PREV_CENTURIES_KEY = "previousCenturies";

        private PlayerNameRecord name;
        private PlayerStatsRecord stats;
        private ExpertiseTrackerPlayerRecord expertiseTracker;
        private InventoryRecord inventory;
        private PersonalPropertyRecord personalProperty;
        private List<ErectedAltarRecord> altars;
        /// <summary>
        /// Null when no sacrifice is pending. It is the only field with a setter, and the
        /// constructor does not take it.
        /// </summary>
        private PendingSacrificeRecord pendingSacrifice;
        private string rankId;

        private PlayerBackstoryRecord backstory;
        private WoundedEnemiesRegisterRecord woundedEnemiesRegister;
        private DecorationCaseRecord decorationCase;

        private List<ArchivedCenturyRecord> pastCenturies;



        /// <summary>
        /// Called from PlayerDataSaver; the lists are stored as given, not copied.
        /// </summary>
        public SavedPlayer(PlayerNameRecord name, PlayerStatsRecord stats,
                ExpertiseTrackerPlayerRecord expertiseTracker, InventoryRecord inventory, PersonalPropertyRecord personalProperty,
                List<ErectedAltarRecord> altars, string rankId, PlayerBackstoryRecord backstory,
                WoundedEnemiesRegisterRecord woundedEnemiesRegister, DecorationCaseRecord decorationCase,
                List<ArchivedCenturyRecord> pastCenturies)
        {
            this.name = name;
            this.stats = stats;
            this.expertiseTracker = expertiseTracker;
            this.inventory = inventory;
            this.personalProperty = personalProperty;
            this.altars = altars;
            this.rankId = rankId;
            this.backstory = backstory;
            this.woundedEnemiesRegister = woundedEnemiesRegister;
            this.decorationCase = decorationCase;
            this.pastCenturies = pastCenturies;
        }
        
        /// <summary>
        /// The serialization constructor, called when the record is read back from a saved stream.
        /// </summary>
        public SavedPlayer(SerializationInfo info, StreamingContext context)
        {
            //load keys must match the save keys - make sure to add the field to the save as well
            name = (PlayerNameRecord)info.GetValue(NAME_KEY, typeof(PlayerNameRecord));
            stats = (PlayerStatsRecord)info.GetValue(STATS_KEY, typeof(PlayerStatsRecord));
            expertiseTracker = (ExpertiseTrackerPlayerRecord)info.GetValue(EXPERTISE_KEY, typeof(ExpertiseTrackerPlayerRecord));
            inventory = (InventoryRecord)info.GetValue(INVENTORY_KEY, typeof(InventoryRecord));
            personalProperty = (PersonalPropertyRecord)info.GetValue(PERSONAL_PROPERTY_KEY, typeof(PersonalPropertyRecord));
            altars = (List<ErectedAltarRecord>)info.GetValue(ALTARS_KEY, typeof(List<ErectedAltarRecord>));
            // Read under its key even when no sacrifice was pending. The key is always written,
            // with a null value in that case, so it is present in saves this class produces.
            pendingSacrifice = (PendingSacrificeRecord)info.GetValue(PENDING_SACRIFICE_KEY, typeof(PendingSacrificeRecord));
            // The rank id is written as a string and read with GetString, unlike the other fields,
            // which use GetValue with a cast.
            rankId = info.GetString(RANK_KEY);
            backstory = (PlayerBackstoryRecord)info.GetValue(BACKSTORY_KEY, typeof(PlayerBackstoryRecord));
            woundedEnemiesRegister = (WoundedEnemiesRegisterRecord)info.GetValue(ENEMY_REGISTER_KEY, typeof(WoundedEnemiesRegisterRecord));
            decorationCase = (DecorationCaseRecord)info.GetValue(DECORATIONS_KEY, typeof(DecorationCaseRecord));
            pastCenturies = (List<ArchivedCenturyRecord>)info.GetValue(PREV_CENTURIES_KEY, typeof(List<ArchivedCenturyRecord>));
        }

        public PlayerNameRecord Name { get { return name; } }
        public PlayerStatsRecord Stats { get { return stats; } }
        public ExpertiseTrackerPlayerRecord ExpertiseTracker { get { return expertiseTracker; } }
        public InventoryRecord Inventory { get { return inventory; } }
        public PersonalPropertyRecord PersonalProperty { get { return personalProperty; } }
        /// <summary>
        /// Read-only view of the altar list, which PlayerDataLoader walks to rebuild each altar.
        /// </summary>
        public IReadOnlyCollection<ErectedAltarRecord> Altars { get { return altars; } }
        public string RankId { get { return rankId; } }
        public PlayerBackstoryRecord Backstory { get { return backstory; } }
        public WoundedEnemiesRegisterRecord WoundedEnemiesRegister { get { return woundedEnemiesRegister; } }
        public DecorationCaseRecord DecorationCase { get { return decorationCase; } }
        public IReadOnlyCollection<ArchivedCenturyRecord> PastCenturies { get { return pastCenturies; } }

        /// <summary>
        /// PlayerDataSaver assigns this after construction, and only when the player has a pending
        /// sacrifice.
        /// </summary>
        public PendingSacrificeRecord PendingSacrifice { get { return pendingSacrifice; } set { pendingSacrifice = value; } }

        /// <summary>
        /// Writes all twelve fields under the keys that the serialization constructor reads. A
        /// field added here without a matching read there is silently dropped on load.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //save keys must match the load keys - make sure to add the field to the load as well
            info.AddValue(NAME_KEY, name);
            info.AddValue(STATS_KEY, stats);
            info.AddValue(EXPERTISE_KEY, expertiseTracker);
            info.AddValue(INVENTORY_KEY, inventory);
            info.AddValue(PERSONAL_PROPERTY_KEY, personalProperty);
            info.AddValue(ALTARS_KEY, altars);
            // Written unconditionally, with null allowed, so the loader can tell an absent
            // sacrifice apart by its null value.
            info.AddValue(PENDING_SACRIFICE_KEY, pendingSacrifice);
            info.AddValue(RANK_KEY, rankId);
            info.AddValue(BACKSTORY_KEY, backstory);
            info.AddValue(ENEMY_REGISTER_KEY, woundedEnemiesRegister);
            info.AddValue(DECORATIONS_KEY, decorationCase);
            info.AddValue(PREV_CENTURIES_KEY, pastCenturies);
        }
    }
}
