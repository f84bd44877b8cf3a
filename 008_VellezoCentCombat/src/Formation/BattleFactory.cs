/*
 * Builds formation battles in two steps. MakeInitializerFactoryForLaunch combines the shared
 * common settings, the entity accessor and the NPC formation creator with one battle's
 * configuration into a BattleInitializerFactory. MakeBattle then takes a BattleInitializer and
 * derives the battle bounds, spawns the UI container and constructs the Battle. It also registers
 * the battle for persistence and wires the rout broadcaster and the goal, game-over and narration
 * helpers to it. The overload taking InitialAlteration first weakens the formations and then runs
 * the same path.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
using Vellezo.Cent.Combat.Formation.Initialization;
using Vellezo.Cent.Combat.Formation.Goal;
using Vellezo.Cent.Combat.Formation.Handicaps;
using Vellezo.Cent.Combat.Formation.Persistence;
using Vellezo.Cent.Combat.Formation.PostBattle;
using Vellezo.Cent.GlobalVars;
using Vellezo.Cent.Combat.Formation.UI;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Common.Management;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation
{
    /// <summary>
    /// Factory for Battle, the main entry point for Formation Battle.
    /// </summary>
    public class BattleFactory : ScriptableObject
    {
        [SerializeField] private BattleCommonSetup commonSettings;
        [SerializeField] private EntityAccessor entityAccessor;
        [SerializeField] private NpcFormationCreator npcFormationCreator;
        
        [Header("Battle phases")]
        [SerializeField] private BattlePhaseFactorySet battlePhaseFactories;
        
        [Header("UI")]
        [SerializeField] private BattleViewContainer uiContainerPrefab;

        [Header("Broadcasters")]
        [SerializeField] private GameLostBroadcaster gameOverBroadCaster;
        [SerializeField] private BattleRoutBroadcaster routBroadcaster;
        [SerializeField] private SignalBroadcaster battleGoalReachedBroadcaster;

        [Header("Persistence")]
        [SerializeField] private BattlePersistenceHandler persistenceHandler;
        [SerializeField] private GlobalVarsWrapper globalVarWrapper;

        public BattleInitializerFactory MakeInitializerFactoryForLaunch(IBattleConfiguration battleSpecificConfiguration)
            => new BattleInitializerFactory(commonSettings, entityAccessor, npcFormationCreator, battleSpecificConfiguration);
        
        public Battle MakeBattle(BattleInitializer battleInitializer)
        {
            var battleConfiguration = battleInitializer.BattleConfiguration;

            // Duration, goal and goal xp go through the constructor, and the object initializer
            // sets the vow and end-rotate flags right after.
            var battleBoundSet = new BattleBoundSet(battleConfiguration.Duration, battleConfiguration.MinimumGoal,
                    battleConfiguration.GoalXp)
                {AllowVowSacrifice = battleConfiguration.AllowVowSacrifice, EndBattleRotate = battleConfiguration.EndBattleRotate};
            var endBattleValueRegistrar = new EndBattleValueRegistrar(globalVarWrapper);
            
            // Instantiate clones the UI prefab, so every call adds a fresh view container.
            var battleViewContainer = Instantiate(uiContainerPrefab);

            var battle = new Battle(battleInitializer.PlayerFormation, battleInitializer.EnemyFormation,
                battleViewContainer, battlePhaseFactories, battleBoundSet,
                battleInitializer.DecorationChoice, battleInitializer.DoubleLulls, endBattleValueRegistrar, battleInitializer.BattleTimeCount);
            
            // The persistence data refers to the live Battle as well as to both formations and
            // DoubleLulls, and it is keyed by the configuration id.
            var persistenceData = new BattlePersistenceData(battleInitializer.BattleConfiguration.Id,
                battleInitializer.PlayerFormation, battleInitializer.EnemyFormation, battleInitializer.DoubleLulls, battle);
            persistenceHandler.SetBattle(persistenceData);

            // Subscribes the asset-level broadcaster to this battle's EnemyRouted, so anyone
            // listening to the asset hears it.
            routBroadcaster.Listen(battle);
            
            // These helpers are not kept in any variable; each is created only for what its
            // constructor does with the battle.
            new BattleGoalRepeater(battle, battleGoalReachedBroadcaster);

            new PostBattleGameOverLauncher(battle, gameOverBroadCaster);
            
            new PostBattleNarrationLauncher(battle, battleInitializer.BattleConfiguration.NarrationBattleEnd);
			
            return battle;
        }
        
        public Battle MakeBattle(BattleInitializer battleInitializer, InitialAlteration initialAlterations)
        {
            // A zero reduction returns early, so LoseCohesion is not called at all.
            void ReduceInitialCohesiveness(Battalions.Battalion battalion, int reduction)
            {
                if (reduction == 0)
                    return;
            
                battalion.BattalionStats.Cohesiveness.LoseCohesion(reduction);
            }
            
            ReduceInitialCohesiveness(battleInitializer.PlayerFormation.Battalion, initialAlterations.CohesionReductionPlayer);
            ReduceInitialCohesiveness(battleInitializer.EnemyFormation.Battalion, initialAlterations.CohesionReductionEnemy);
            
            // Morale and fatigue changes apply only to the enemy; the player formation can only
            // lose cohesion here.
            battleInitializer.EnemyFormation.AlterInitialMorale(initialAlterations.MoraleAlterationEnemy);
            
            battleInitializer.EnemyFormation.IncrementInitialFatigue(initialAlterations.FatigueIncrementEnemyCommon, 
                initialAlterations.FatigueIncrementEnemyFormation, initialAlterations.FatigueIncrementEnemyFirstLine, 
                initialAlterations.LongTermFatigueMultEnemy);
            
            // The alterations happen before construction, so the Battle and its persistence data
            // start from the already altered formations.
            return MakeBattle(battleInitializer);
        }

        private void OnValidate()
        {
        }
    }
}
