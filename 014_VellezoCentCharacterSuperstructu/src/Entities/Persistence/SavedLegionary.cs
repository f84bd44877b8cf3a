/*
 * A serializable record of one legionary's saved state using custom ISerializable serialization.
 * GetObjectData writes six fields under fixed string keys, and the serialization constructor reads
 * them back under the same keys with the same types. The other constructor takes the parts
 * directly when saving. The getters are read-only, and the previous rank ids are exposed as a
 * read-only view of the list the constructor received.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence
{

    //A class that serializes legionary information, so that data can be written out and read back in

    [Serializable]
    public class SavedLegionary : ISerializable
    {
        /// <summary>
        /// These key strings are part of the save format. Renaming one makes existing saves fail to
        /// supply that field, because SerializationInfo.GetValue throws when a key is missing.
        /// </summary>
        private const string NAME_KEY = "name";
        private const string STATS_KEY = "stats";
        private const string PREV_RANKS_KEY = "previousRanks";
        private const string INVENTORY_KEY = "inventory";
        private const string ENEMY_REGISTER_KEY = "enemyRegister";
        private const string DECORATIONS_KEY = "decorations";

        private LegionaryNameRecord name;
        private LegionaryStatsRecord stats;
        private List<string> previousRankIds;
        private InventoryRecord inventory;
        private WoundedEnemiesRegisterRecord woundedEnemiesRegister;
        private DecorationCaseRecord decorationCase;


        /// <summary>
        /// The list and records are stored as given, not copied.
        /// </summary>
        public SavedLegionary(LegionaryNameRecord name, LegionaryStatsRecord stats, List<string> previousRanks,
            InventoryRecord inventory, WoundedEnemiesRegisterRecord woundedEnemiesRegister, DecorationCaseRecord decorationCase)
        {
            this.name = name;
            this.stats = stats;
            this.previousRankIds = previousRanks;
            this.inventory = inventory;
            this.woundedEnemiesRegister = woundedEnemiesRegister;
            this.decorationCase = decorationCase;
        }
        
        /// <summary>
        /// Constructor used when loading.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public SavedLegionary(SerializationInfo info, StreamingContext context)
        {
            //load keys must match the save keys - make sure to add the field to the save as well
            name = (LegionaryNameRecord)info.GetValue(NAME_KEY, typeof(LegionaryNameRecord));
            // Each value is cast to the exact type it was written with; a type mismatch in saved
            // data makes the cast or GetValue fail.
            stats = (LegionaryStatsRecord)info.GetValue(STATS_KEY, typeof(LegionaryStatsRecord));
            previousRankIds = (List<string>)info.GetValue(PREV_RANKS_KEY, typeof(List<string>));
            inventory = (InventoryRecord)info.GetValue(INVENTORY_KEY, typeof(InventoryRecord));
            woundedEnemiesRegister = (WoundedEnemiesRegisterRecord)info.GetValue(ENEMY_REGISTER_KEY, typeof(WoundedEnemiesRegisterRecord));
            decorationCase = (DecorationCaseRecord)info.GetValue(DECORATIONS_KEY, typeof(DecorationCaseRecord));
        }

        public LegionaryNameRecord Name { get { return name; } }
        public LegionaryStatsRecord Stats { get { return stats; } }
        /// <summary>
        /// Callers can read the list but cannot add to it through this property.
        /// </summary>
        public IReadOnlyCollection<string> PreviousRankIds { get { return previousRankIds; } }
        public InventoryRecord Inventory { get { return inventory; } }
        public WoundedEnemiesRegisterRecord WoundedEnemiesRegister { get { return woundedEnemiesRegister; } }
        public DecorationCaseRecord DecorationCase { get { return decorationCase; } }

        /// <summary>
        /// Writes each field under the key that the serialization constructor reads, so every key
        /// added here needs a matching read there.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //save keys must match the load keys - make sure to add the field to the load as well
            info.AddValue(NAME_KEY, name);
            info.AddValue(STATS_KEY, stats);
            info.AddValue(PREV_RANKS_KEY, previousRankIds);
            info.AddValue(INVENTORY_KEY, inventory);
            info.AddValue(ENEMY_REGISTER_KEY, woundedEnemiesRegister);
            info.AddValue(DECORATIONS_KEY, decorationCase);
        }
    }
}
