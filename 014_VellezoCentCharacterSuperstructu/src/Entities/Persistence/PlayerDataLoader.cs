/*
 * Rebuilds the player character from a SavedPlayer record in two phases. The constructor keeps the
 * injected loaders, unpacks the player init data into fields, and chains an archived-legionary
 * loader into an archived-century loader. LoadData first turns the name, stats, expertise,
 * inventory, wealth, rank and backstory records into a PlayerInitializer and a
 * CharacterInitializer and passes both to the accessor's CreateNewPlayer. Only after that does it
 * fill the containers the accessor hands back: wounded enemies, decorations, personal property,
 * altars, past centuries and the optional pending sacrifice.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Deeds.Persistence;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence.Formation;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.Expertise.Persistence;
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using Vellezo.Cent.GlobalVars;
using Vellezo.Cent.Items.Weapons.Natural;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence
{
    /// <summary>
    /// The fields are assigned only in the constructor and LoadData never reassigns them, so each
    /// LoadData call builds a new player from the same dependencies.
    /// </summary>
    public class PlayerDataLoader
    {

        //used at the end of the loading - almost all save data is fed into the accessor in different ways.
        //allows any code related to characters to look up player data
        private PlayerAccessor accessor;

        //loaders get... loaders
        private LevelableAbilitiesLoader trainableAbilitiesLoader;
        private TraitSetLoader traitsLoader;
        private OpinionSetLoader opinionsLoader;
        private InventoryLoader inventoryLoader;

        /// <summary>
        /// The fields from here through globalVarsAccessor hold game configuration, not save data;
        /// LoadData combines them with the saved records.
        /// </summary>
        private ICharacterInitData playerCreationInitData;
        private CharacterInitDataInvariant invariantCharacterData;
        private IStabilityConfiguration stabilitySettings;
        private CenturionRankTable centurionRanks;
        private IAdditionalCostSet additionalCosts;
        private IEqRestriction centurionEqRestriction;
        private IDeedsBroadcaster deedsBroadcaster;
        private DecorationDatabase decorationDB;
        private IGlobalVarsAccessor globalVarsAccessor;
        /// <summary>
        /// Built once in the constructor and reused for every archived century in each LoadData
        /// call.
        /// </summary>
        private ArchivedCenturyLoader archivedCenturyLoader;

        /// <summary>
        /// Constructs character and dependent objects with the provided loaders.
        /// </summary>
        /// <param name="accessor"></param>
        /// <param name="trainableAbilitiesLoader"></param>
        /// <param name="traitsLoader"></param>
        /// <param name="opinionsLoader"></param>
        /// <param name="inventoryLoader"></param>
        /// <param name="playerInitData"></param>
        /// <param name="deedsBroadcaster"></param>
        /// <param name="decorationDB"></param>
        /// <param name="principalesRankTable"></param>
        /// <param name="globalVarsAccessor"></param>
        public PlayerDataLoader(PlayerAccessor accessor, LevelableAbilitiesLoader trainableAbilitiesLoader,
                TraitSetLoader traitsLoader, OpinionSetLoader opinionsLoader, InventoryLoader inventoryLoader,
                IPlayerInitData playerInitData, IDeedsBroadcaster deedsBroadcaster,
                DecorationDatabase decorationDB, Entities.Formation.Staff.PrincipalesRankTable principalesRankTable, IGlobalVarsAccessor globalVarsAccessor)
        {
            this.accessor = accessor;
            this.trainableAbilitiesLoader = trainableAbilitiesLoader;
            this.traitsLoader = traitsLoader;
            this.opinionsLoader = opinionsLoader;
            this.inventoryLoader = inventoryLoader;

            // From the init data, only the character init data and its invariant part, morale
            // stability settings, centurion ranks, equipment restriction and the additional money
            // costs are kept. The wealth half of the money settings comes from the save in
            // LoadData instead.
            playerCreationInitData = playerInitData.CharacterInitData;
            invariantCharacterData = playerInitData.CharacterInitData.InitDataInvariant;
            stabilitySettings = playerInitData.MoraleStabilitySettings;
            centurionRanks = playerInitData.CenturionRanks;
            centurionEqRestriction = playerInitData.EqRestriction;
            additionalCosts = playerInitData.MoneySettings.AdditionalCosts;
            this.deedsBroadcaster = deedsBroadcaster;
            this.decorationDB = decorationDB;
            this.globalVarsAccessor = globalVarsAccessor;
            
            // Archived legionaries need the principales rank table and the decoration database,
            // and the century loader hands each of its legionaries to this loader.
            var archivedLegionaryLoader = new ArchivedLegionaryLoader(principalesRankTable, decorationDB);
            archivedCenturyLoader = new ArchivedCenturyLoader(archivedLegionaryLoader);
        }


        /// <summary>
        /// Loads all data into many objects, then wraps them together in a CharacterInitializer which is then
        /// passed to the PlayerAccessor.
        /// 
        /// Some data can be used to initialize the character directly, whereas other data require players to
        /// exist already to determine the initial values.
        /// </summary>
        /// <param name="dataToLoad"></param>
        public void LoadData(SavedPlayer dataToLoad)
        {
            // The stats record feeds abilities, stress, traits and opinions here, and the
            // character id, morale, fatigue and health given to the character factory below.
            PlayerStatsRecord statsData = dataToLoad.Stats;
            //name
            PlayerNameRecord nameRecord = dataToLoad.Name;
            PlayerName name = new PlayerName(nameRecord.Praenomen, nameRecord.Nomen, nameRecord.Cognomen);
            // The abilities loader also forces an XP-to-level check on short sword, shield,
            // javelin and discipline before returning, so saved XP and level are made consistent
            // on load.
            TrainableEntity trainableEntity = trainableAbilitiesLoader.MakeTrainableEntity(statsData.Attributes, statsData.Skills);
            IStressFactory stressFactory = new Characters.NonAbilities.StressFactoryRecord(statsData.Stress);
            TraitSet traits = traitsLoader.MakeTraits(statsData.Traits);
            OpinionSet opinions = opinionsLoader.MakeOpinions(statsData.Opinions);
            // The tracker starts empty and the static loader fills it in place from the saved
            // record.
            ExpertiseTrackerPlayer expertiseTracker = new ExpertiseTrackerPlayer();
            ExpertiseDataLoader.LoadTrackerPlayer(expertiseTracker, dataToLoad.ExpertiseTracker);
            // Natural weapon parameters are read from the character type's body in the init data,
            // not from the save, so the inventory builder uses the current configuration.
            INaturalWeaponParameterSet naturalWeaponParameters = playerCreationInitData.CharacterTypeFactory.Body.NaturalWeaponParams;
            IInventoryBuilder inventoryBuilder = inventoryLoader.MakeInventoryBuilder(dataToLoad.Inventory, naturalWeaponParameters);
            // Combines the saved wealth with the additional-cost set from the init data.
            IMoneyConfiguration moneySettings = new MoneyConfigurationPlain(dataToLoad.Inventory.Wealth, additionalCosts);

            // The rank is saved only as an id and resolved here through the centurion rank table,
            // so saved ids must still exist in that table.
            var rank = centurionRanks.GetById(dataToLoad.RankId);
            
            var backstoryData = dataToLoad.Backstory;
            PlayerBackstory backstory = new PlayerBackstory(backstoryData.BackstoryId, backstoryData.PreviouslyHeldRankIds);
            
            // Groups the player-only parts; the base character parts go to the factory below.
            PlayerInitializer playerInitializer = new PlayerInitializer(name, trainableEntity, stabilitySettings,
                stressFactory, traits, opinions, expertiseTracker, backstory, rank, centurionEqRestriction, moneySettings, deedsBroadcaster, globalVarsAccessor);
            
            // Rebuilds the base character from the saved id, morale, fatigue and health, together
            // with the invariant data, character type factory and avatar from the init data.
            CharacterInitializerFactoryLoad characterFactory = new CharacterInitializerFactoryLoad(statsData.CharacterId,
                invariantCharacterData, playerCreationInitData.CharacterTypeFactory, statsData.Morale, statsData.Fatigue,
                statsData.Health, playerCreationInitData.Avatar, inventoryBuilder);

            CharacterInitializer characterInitializer = characterFactory.MakeInitializer();
            // Must run before everything below, because the accessor getters that follow return
            // containers belonging to the player created here.
            accessor.CreateNewPlayer(playerInitializer, characterInitializer);

            //load deeds data from the player save file
            var enemyRegisterLoader = new WoundedEnemiesRegisterLoader(accessor.GetWoundedEnemies());
            // The loader wraps the new player's existing register and fills it from the saved
            // record.
            enemyRegisterLoader.LoadRegister(dataToLoad.WoundedEnemiesRegister);
            var decorationLoader = new DecorationCaseLoader(accessor.GetDecorations(), decorationDB);
            // Decorations are resolved against decorationDB while the player's decoration case is
            // filled.
            decorationLoader.LoadDecorations(dataToLoad.DecorationCase);

            // Slaves are saved only as a count and rebuilt one by one. For example, Slaves = 3
            // runs AddSlave three times, and 0 runs it none. Each call gets the new player's
            // morale stability and wage.
            for (int i = 1; i <= dataToLoad.PersonalProperty.Slaves; i++)
            {
                accessor.GetPersonalProperty().AddSlave(accessor.GetMoraleStability(), accessor.GetWage());
            }
            // Freed slaves and art collection value are copied directly, with no rebuilding.
            accessor.GetPersonalProperty().SlavesFreed = dataToLoad.PersonalProperty.SlavesFreed;
            accessor.GetPersonalProperty().ArtCollectionValue = dataToLoad.PersonalProperty.ArtCollectionValue;

            //load player altar data from player save file
            foreach (var erectedAltarData in dataToLoad.Altars)
            {
                // Each altar is rebuilt from its deity ids alone, in saved order.
                accessor.GetPreviousAltars().AddAltar(new ErectedAltar(erectedAltarData.DeityIds));
            }

            //load archived centuries
            foreach (var centuryData in dataToLoad.PastCenturies)
            {
                // Centuries are added in saved order, each loaded through the shared
                // archived-century loader.
                var archivedCentury = archivedCenturyLoader.LoadArchived(centuryData);
                accessor.GetPastCenturies().AddCentury(archivedCentury);
            }

            //load pending sacrifice
            if (dataToLoad.PendingSacrifice != null)
            {
                // A pending sacrifice is optional. When the saved record is null, nothing is built
                // and SetPendingSacrifice is never called.
                PendingSacrifice pendingSacrifice = new PendingSacrifice(dataToLoad.PendingSacrifice.SacrificeId, dataToLoad.PendingSacrifice.Price,
                    dataToLoad.PendingSacrifice.ReligionXp);
                // Deity ids are set only when the saved list has entries, so an empty list leaves
                // the sacrifice as the constructor made it.
                if (dataToLoad.PendingSacrifice.DeityIds.Count > 0)
                {
                    pendingSacrifice.SetDeityIds(dataToLoad.PendingSacrifice.DeityIds);
                }
                accessor.SetPendingSacrifice(pendingSacrifice);
            }
        }
    }
}
