/*
 * Rebuilds a battle from a SavedBattle. It looks up the battle configuration by the saved id and
 * asks the battle factory for an initializer. It gives that initializer load-specific helpers,
 * plus enemy lines built from the saved records, then hands it back to the factory to create the
 * battle. The loader keeps only its four collaborators as state.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Database;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Formation.Initialization;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.Combat.Formation.NpcSpawning;
using Vellezo.Cent.Combat.Spawning;

namespace Vellezo.Cent.Combat.Formation.Persistence
{
    public class BattleDataLoader
    {
        private BattleFactory battleFactory;
        private CombatDatabase combatDB;
        private InventoryLoader inventoryLoader;
        private CharacterInitDataInvariant characterInitDataInvariant;

        public BattleDataLoader(BattleFactory battleFactory, CombatDatabase combatDB, InventoryLoader inventoryLoader, CharacterInitDataInvariant characterInitDataInvariant)
        {
            this.battleFactory = battleFactory;
            this.combatDB = combatDB;
            this.inventoryLoader = inventoryLoader;
            this.characterInitDataInvariant = characterInitDataInvariant;
        }

        public void LoadData(SavedBattle dataToLoad)
        {
            // The saved battle id must resolve in the combat database, because the returned
            // configuration supplies the enemy NPC production data and AI settings used below.
            IBattleConfiguration battleToLoad = combatDB.GetBattle(dataToLoad.BattleId);

            BattleInitializerFactory initializerFactory = battleFactory.MakeInitializerFactoryForLaunch(battleToLoad);

            BattleInitHelperFactoryAbstract helperFactory = new BattleInitHelperFactoryLoad(dataToLoad, 
                    battleToLoad, inventoryLoader, characterInitDataInvariant);
            initializerFactory.SetHelperFactory(helperFactory);

            initializerFactory.SetBattleTimeCount(dataToLoad.BattleTimeCount);

            // The helper factory and the time count are set before MakeInitializer, while the
            // enemy lines maker is set only afterwards and before CompleteInitializer; the loader
            // keeps this order.
            BattleInitializer initializer = initializerFactory.MakeInitializer();

            IEnemyLinesMaker enemyLinesMaker = new EnemyLinesMakerLoad(dataToLoad.EnemyLinesForOpponents,
                dataToLoad.EnemyLinesReserves, battleToLoad.InitDataEnemy.NpcProductionData, inventoryLoader, characterInitDataInvariant, battleToLoad.AISettingsForNpcs);
            initializerFactory.SetEnemyLinesMaker(enemyLinesMaker);

            initializerFactory.CompleteInitializer(initializer);

            battleFactory.MakeBattle(initializer);
        }
    }
}
