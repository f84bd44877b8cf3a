/*
 * Builds a SavedPlayer snapshot of the live player reached through a PlayerAccessor. GetSaveData
 * reads each part through the accessor's getters and wraps it in its record type. Altars and past
 * centuries are copied into new lists of records. The pending sacrifice is attached afterwards,
 * and only when one exists, because the SavedPlayer constructor takes no parameter for it. Each
 * record written here is the one PlayerDataLoader.LoadData reads back.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Acquisitions;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence
{

    public class PlayerDataSaver
    {

        private PlayerAccessor accessor;
        
        public PlayerDataSaver(PlayerAccessor accessor)
        {
            this.accessor = accessor;
        }

        /// <summary>
        /// This class relies on PlayerAccessor and whatever it obtains.
        /// </summary>
        /// <returns></returns>
        public SavedPlayer GetSaveData()
        {
            var nameData = new PlayerNameRecord(accessor.GetPraenomen(), accessor.GetNomen(), accessor.GetCognomen());
            // The stats record gathers the data the loader later splits into abilities, stress,
            // traits, opinions, id, morale, fatigue and health.
            var statsData = StatsRecordFactory.MakePlayerRecord(accessor);
            var expertiseTrackerData = new ExpertiseTrackerPlayerRecord(accessor.GetExpertiseTracker());
            var inventoryData = new InventoryRecord(accessor.GetInventory());
            var personalPropertyData = new Acquisitions.PersonalPropertyRecord(accessor.GetPersonalProperty());

            // Each altar is reduced to its deity ids; the loader rebuilds altars from those ids
            // alone.
            List<ErectedAltarRecord> altarData = new List<ErectedAltarRecord>();
            foreach (var erectedAltar in accessor.GetPreviousAltars().Altars)
            {
                altarData.Add(new ErectedAltarRecord(erectedAltar.DeityIds));
            }

            // Only the rank id is stored. On load it is resolved back through the centurion rank
            // table.
            string rankId = accessor.GetRank().Id;
            
            var backstory = accessor.GetBackstory();
            // The backstory keeps its id and the ids of previously held ranks.
            PlayerBackstoryRecord backstoryRecord = new PlayerBackstoryRecord(backstory.BackstoryId, backstory.PreviouslyHeldRankIds);

            WoundedEnemiesRegisterRecord woundedEnemiesRegisterData = new WoundedEnemiesRegisterRecord(accessor.GetWoundedEnemies());
            DecorationCaseRecord decorationCaseData = new DecorationCaseRecord(accessor.GetDecorations());

            //past centuries - the player is the commander for them, so the player's data might be needed for remembering soldiers
            List<ArchivedCenturyRecord> archivedCenturyData = new List<ArchivedCenturyRecord>();
            // Centuries are recorded in the order the accessor lists them, and the loader re-adds
            // them in that order.
            foreach (var archivedCentury in accessor.GetPastCenturies().Centuries)
            {
                archivedCenturyData.Add(new ArchivedCenturyRecord(archivedCentury));
            }

            //save file - this is the object that gets serialized.
            var saveData = new SavedPlayer(nameData, statsData, expertiseTrackerData, inventoryData,
                personalPropertyData, altarData, rankId, backstoryRecord, woundedEnemiesRegisterData, decorationCaseData, archivedCenturyData);

            
            
            //this section is about things that get saved while the player is planning to erect an altar
            PendingSacrifice sacrifice = accessor.GetPendingSacrifice();
            // Null means no sacrifice is being planned. The record's property then stays null, and
            // the loader skips it.
            if (sacrifice != null)
            {
                PendingSacrificeRecord pendingSacrificeRecord = new PendingSacrificeRecord(sacrifice.SacrificeId, sacrifice.DeityIds, sacrifice.Price, sacrifice.ReligionXp);
                saveData.PendingSacrifice = pendingSacrificeRecord;
            }

            // The returned object is ready for serialization through SavedPlayer.GetObjectData.
            return saveData;
        }
    }
}
