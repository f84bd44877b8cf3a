/*
 * Rebuilds an ArchivedPlayer from a deserialized ArchivedPlayerRecord. Parts stored as ids or
 * plain records are turned back into live objects using game data passed to the constructor. Init
 * data covers inventory, property and ranks, the decoration database resolves decorations, and the
 * principales rank table is used when loading past centuries. Attributes, skills, traits, opinions
 * and the knockout cause are passed through from the record unchanged.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Deeds.Persistence;
using Vellezo.Cent.CharacterSuperstructure.Entities.Acquisitions;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence.Formation;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class ArchivedPlayerFactoryFromRecord : IArchivedPlayerFactory
    {
        private ArchivedPlayerRecord archivedPlayerRecord;

        private InventoryLoader inventoryLoader;

        private PlayerInitData playerInitData;
        private DecorationDatabase decorationDB;
        private PrincipalesRankTable principalesRankTable;



        public ArchivedPlayerFactoryFromRecord(ArchivedPlayerRecord archivedPlayerRecord, InventoryLoader inventoryLoader,
            PlayerInitData playerInitData, DecorationDatabase decorationDB, PrincipalesRankTable principalesRankTable)
        {
            this.archivedPlayerRecord = archivedPlayerRecord;
            this.inventoryLoader = inventoryLoader;
            this.playerInitData = playerInitData;
            this.decorationDB = decorationDB;
            this.principalesRankTable = principalesRankTable;
        }


        public ArchivedPlayer MakeArchivedPlayer()
        {
            var nameRecord = archivedPlayerRecord.Name;
            PlayerName playerName = new PlayerName(nameRecord.Praenomen, nameRecord.Nomen, nameRecord.Cognomen);

            // Besides the stored inventory, the builder needs the natural weapon parameters of the
            // character body type from init data.
            var inventoryBuilder = inventoryLoader.MakeInventoryBuilder
                (archivedPlayerRecord.Inventory, playerInitData.CharacterInitData.CharacterTypeFactory.Body.NaturalWeaponParams);
            var inventory = inventoryBuilder.MakeInventory();
            // The recorded wealth is applied to the built inventory through ChangeMoney, as a
            // separate step after MakeInventory.
            inventory.Money.ChangeMoney(archivedPlayerRecord.Inventory.Wealth);

            // Modifier and cost settings come from current init data; only the slave counts and
            // art collection value come from the record.
            var personalProperty = new PersonalProperty
                (playerInitData.MoraleStabilitySettings.Modifiers, playerInitData.MoneySettings.AdditionalCosts,
                archivedPlayerRecord.PersonalProperty.Slaves, archivedPlayerRecord.PersonalProperty.SlavesFreed,
                archivedPlayerRecord.PersonalProperty.ArtCollectionValue);

            var erectedAltars = new ErectedAltarsHistory();
            foreach (var altarRecord in archivedPlayerRecord.Altars)
            {
                erectedAltars.AddAltar(new ErectedAltar(altarRecord.DeityIds));
            }

            // The rank is resolved by id against the configured centurion ranks, so the result
            // depends on the stored id being present in that table.
            var rank = playerInitData.CenturionRanks.GetById(archivedPlayerRecord.RankId);

            var backstoryRecord = archivedPlayerRecord.Backstory;
            PlayerBackstory backstory = new PlayerBackstory(backstoryRecord.BackstoryId, backstoryRecord.PreviouslyHeldRankIds);

            // The register and the decoration case are created empty and then filled by their
            // loaders, and decorations are resolved through the decoration database.
            var woundedEnemies = new WoundedEnemiesRegister();
            var woundedEnemiesLoader = new WoundedEnemiesRegisterLoader(woundedEnemies);
            woundedEnemiesLoader.LoadRegister(archivedPlayerRecord.WoundedEnemiesRegister);

            var decorations = new DecorationCase();
            var caseLoader = new DecorationCaseLoader(decorations, decorationDB);
            caseLoader.LoadDecorations(archivedPlayerRecord.DecorationCase);

            var pastCenturies = new ArchivedCenturySet();
            // One loader instance is reused for every century record, and centuries are added in
            // record order.
            var centuryLoader = new ArchivedCenturyLoader(new ArchivedLegionaryLoader(principalesRankTable, decorationDB));
            foreach (var archivedCenturyRecord in archivedPlayerRecord.Centuries)
            {
                var archivedCentury = centuryLoader.LoadArchived(archivedCenturyRecord);
                pastCenturies.AddCentury(archivedCentury);
            }

            // The record's attribute, skill and cause records are passed where ArchivedPlayer
            // expects IAttributeSet, ISkillSet and IHealthLossCause, so those record types
            // implement the interfaces.
            return new ArchivedPlayer(playerName, archivedPlayerRecord.Attributes, archivedPlayerRecord.Skills,
                archivedPlayerRecord.Traits, archivedPlayerRecord.Opinions,
                inventory, personalProperty, erectedAltars, rank, backstory,
                woundedEnemies, decorations, pastCenturies, archivedPlayerRecord.KoCause)
            {
                IsWinner = archivedPlayerRecord.IsWinner,
                IsDemoted = archivedPlayerRecord.IsDemoted
            };
        }
    }
}
