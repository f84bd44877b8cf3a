/*
 * Builds a BattleInitializer that pits the player's century against an NPC enemy formation, using
 * shared settings, entity accessors and one battle's configuration. MakeInitializer assembles both
 * battalions, their officers, fighting units, lulls and decoration choices. CompleteInitializer
 * then fills in the enemy's deployed lines and reserves through an IEnemyLinesMaker. Most helpers
 * come as a generating variant and a Load variant that rebuilds the same object from saved
 * records. The factory therefore supports both a new battle and a restored one, depending on which
 * helper factory and lines maker are plugged in before each call.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence;
using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
using Vellezo.Cent.Combat.AI;
using Vellezo.Cent.Combat.Formation;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Decorations;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.Combat.Formation.NpcSpawning;
using Vellezo.Cent.Combat.Spawning;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Initialization
{
    /// <summary>
    /// Produces the initializer in two steps: MakeInitializer builds everything except the enemy
    /// deployment, and CompleteInitializer adds it. Both steps read mutable state that the setters
    /// below can change between calls.
    /// </summary>
    public class BattleInitializerFactory
    {
        private readonly BattleCommonSetup commonSettings;
        private readonly EntityAccessor entityAccessor;
        private readonly NpcFormationCreator npcFormationCreator;
        private readonly IBattleConfiguration specificConfiguration;
        /// <summary>
        /// Starts as a BattleInitHelperFactory built in the constructor. Replacing it through
        /// SetHelperFactory only affects initializers made afterwards, because every helper is read
        /// inside MakeInitializer.
        /// </summary>
        private BattleInitHelperFactoryAbstract helperFactory;
        /// <summary>
        /// Null until MakeInitializer or SetEnemyLinesMaker assigns it; CompleteInitializer refuses
        /// to run while it is null.
        /// </summary>
        private IEnemyLinesMaker enemyLinesMaker;
        /// <summary>
        /// Handed unchanged to each BattleInitializer; zero unless SetBattleTimeCount is called
        /// first.
        /// </summary>
        private int battleTimeCount;

        public BattleInitializerFactory(BattleCommonSetup commonSettings, EntityAccessor entityAccessor, NpcFormationCreator npcFormationCreator, IBattleConfiguration specificConfiguration)
        {
            this.commonSettings = commonSettings;
            this.entityAccessor = entityAccessor;
            this.npcFormationCreator = npcFormationCreator;
            this.specificConfiguration = specificConfiguration;
            helperFactory = new BattleInitHelperFactory(specificConfiguration, commonSettings.MainFormationSettings, entityAccessor);
            battleTimeCount = 0;
        }

        public void SetHelperFactory(BattleInitHelperFactoryAbstract helperFactory)
        {
            this.helperFactory = helperFactory;   
        }

        public void SetBattleTimeCount(int battleTimeCount)
        {
            this.battleTimeCount = battleTimeCount;
        }

        /// <summary>
        /// The enemy side is built first and the player side second, because the two determination
        /// comparers need both battalion stat sets. Everything built here is wired into a single
        /// BattleInitializer whose enemy deployment is still empty until CompleteInitializer runs.
        /// </summary>
        public BattleInitializer MakeInitializer()
        {

            var playerAccessor = entityAccessor.GetPlayerAccessor();
            // The formation's Unit is reused below for the enemy stats, both hesitation trackers,
            // the prebuild and the enemy character maker.
            var enemyFormationObj = npcFormationCreator.MakeFormation(specificConfiguration.InitDataEnemy, helperFactory.EnemyUnitInitializerFactory);
            var doubleLulls = helperFactory.DoubleLullsMaker.MakeDoubleLulls();
            var statsMaker = new UnitMemberFactory(commonSettings.MainFormationSettings.FightingLinesSettings);
            var battalionFactory = new BattalionFactory(commonSettings);
            // IsFlanked is set on the side right after creation, so the flag is already in place
            // when the stat set is made from it.
            var enemyFormationSide = battalionFactory.MakeFormationSide(specificConfiguration.SetoutEnemy, specificConfiguration.EnemyDepthAdjustment);
            enemyFormationSide.IsFlanked = specificConfiguration.IsFlankedEnemy;
            var enemyBattalionStats = helperFactory.BattalionStatsMakerEnemy.MakeBattalionStatSet(enemyFormationObj.Unit, enemyFormationSide, battalionFactory);

            var centuryAccessor = entityAccessor.GetCenturyAccessor();
            var playerFormationSide = battalionFactory.MakeFormationSide(specificConfiguration.SetoutPlayer, specificConfiguration.PlayerDepthAdjustment);
            playerFormationSide.IsFlanked = specificConfiguration.IsFlankedPlayer;
            var playerBattalionStats = helperFactory.BattalionStatsMakerPlayer.MakeBattalionStatSet(centuryAccessor.GetUnit(), playerFormationSide, battalionFactory);

            // The two comparers use the same inputs in opposite order: each side measures its own
            // determination against the opponent's, so swapping the arguments would invert morale
            // effects.
            var enemyDetComparer = battalionFactory.MakeDeterminationComparer(enemyBattalionStats.Determination, playerBattalionStats.Determination);
            var playerDetComparer = battalionFactory.MakeDeterminationComparer(playerBattalionStats.Determination, enemyBattalionStats.Determination);

            // The null-conditional chain passes null to the constructor, instead of throwing, when
            // the century has no optio or the optio has no legionary.
            IFormationRearOfficer playerRearOfficer = new FormationRearOfficerPlayer(centuryAccessor.GetCenturyPeople().Optio?.Legionary?.ContainedCharacter);
            // Hesitation trackers take the own unit first and the opposing unit second. The
            // enemy's rear officer comes straight from the configuration.
            var enemyHesitationTracker = battalionFactory.MakeHesitationTracker(enemyFormationObj.Unit, centuryAccessor.GetUnit(), enemyDetComparer, specificConfiguration.EnemyRearOfficer);
            var playerHesitationTracker = battalionFactory.MakeHesitationTracker(centuryAccessor.GetUnit(), enemyFormationObj.Unit, playerDetComparer, playerRearOfficer);

            var enemySpecOrders = battalionFactory.MakeSpecialOrderTracker();
            var playerSpecOrders = battalionFactory.MakeSpecialOrderTracker();

            // The tuple is ordered player first, enemy second, unlike the enemy-first order used
            // elsewhere in this method.
            var (playerThreatCounter, enemyThreatCounter) = helperFactory.ThreatCounterMaker.MakeCounters();

            var enemyBattalionPrebuild = new BattalionPrebuild(
                enemyFormationObj.Unit, enemyFormationSide, enemyBattalionStats, enemyDetComparer, enemyHesitationTracker, enemySpecOrders, enemyThreatCounter);

            var playerBattalionPrebuild = new BattalionPrebuild(
                centuryAccessor.GetUnit(), playerFormationSide, playerBattalionStats, playerDetComparer, playerHesitationTracker, playerSpecOrders, playerThreatCounter);

            // Each battalion is built only from its prebuild, so all seven parts must already
            // exist at this point.
            var enemyBattalion = battalionFactory.MakeBattalion(enemyBattalionPrebuild);
            var playerBattalion = battalionFactory.MakeBattalion(playerBattalionPrebuild);

            playerBattalion.FreshlyRotated = helperFactory.FreshlyRotatedProvider.FreshlyRotatedPlayer;

            // Both flags come from the helper's provider: the default provider yields false for
            // both, and the Load provider yields saved values.
            var freshlyRotatedProvider = helperFactory.FreshlyRotatedProvider;
            enemyBattalion.FreshlyRotated = freshlyRotatedProvider.FreshlyRotatedEnemy;
            playerBattalion.FreshlyRotated = freshlyRotatedProvider.FreshlyRotatedPlayer;

            // The leader comes from the helper's leader maker, either generated or loaded. The
            // rear officer and standard bearer come straight from the configuration, and the same
            // rear officer also feeds the enemy hesitation tracker above.
            var enemyOfficerSet = new EnemyOfficerSet(
                leader: helperFactory.EnemyLeaderMaker.MakeEnemyLeader(),
                rearOfficer: specificConfiguration.EnemyRearOfficer,
                standardBearer: specificConfiguration.EnemyStandardBearer);

            // An override is used only when it is positive; zero or a negative value falls back to
            // the shared line count. For example, override 0 with FormationLines 3 gives 3, while
            // override 5 gives 5.
            int finalEnemyLines = specificConfiguration.EnemyLinesOverride > 0 ? 
                specificConfiguration.EnemyLinesOverride :
                commonSettings.MainFormationSettings.FightingLinesSettings.FormationLines;

            // One character maker is shared by the enemy fighting unit and the EnemyLinesMaker
            // built below, so generated line NPCs and any NPCs the unit produces share the same
            // unit and AI settings.
            var enemyCharMaker = new BattleCharacterMaker(enemyFormationObj.Unit, enemyFormationObj.NpcMakerParametersFactory, specificConfiguration.AISettingsForNpcs);
            // The player's own id comes first, followed by the century ids from GetAllIds.
            // EnemyLinesMaker builds a separate set of enemy lines for each id in this list.
            var opponentIds = new List<long>();
            opponentIds.Add(playerAccessor.GetCharacter().Id);
            opponentIds.AddRange(centuryAccessor.GetCenturyPeople().GetAllIds(true, false));
            // This assignment replaces any maker passed earlier to SetEnemyLinesMaker, so a loaded
            // maker has to be set after this method returns.
            enemyLinesMaker = new EnemyLinesMaker(finalEnemyLines, enemyCharMaker, opponentIds);

            // CanRotate comes from the configuration, while CanThrow comes from the helper's
            // provider.
            var enemyFightingUnit = new EnemyFightingUnit(
                enemyBattalion,
                enemyCharMaker,
                enemyOfficerSet,
                statsMaker,
                specificConfiguration.AISettingsFormation)
                { CanRotate = specificConfiguration.CanRotateEnemy, CanThrow = helperFactory.CanThrowProvider.EnemyCanThrow };

            var playerLeader = new FormationLeaderPlayer(
                playerAccessor.GetCharacter(), playerAccessor.GetOpinions());

            // Uses the same positive-override rule as the enemy line count.
            int finalPlayerLines = specificConfiguration.PlayerLinesOverride > 0 ?
                specificConfiguration.PlayerLinesOverride :
                commonSettings.MainFormationSettings.FightingLinesSettings.FormationLines;

            // The helper's maker may reuse the previous battle's positions, apply a loaded
            // assignment, or distribute people fresh.
            var playerFightingLines = helperFactory.FightingLinesMaker.MakeFightingLines(
                playerLeader,
                centuryAccessor.GetCenturyPeople(),
                finalPlayerLines
                );

            // The default maker creates one encouragement mark per century character.
            var playerEncMarkReg = helperFactory.IndividualEncourageRegisterMaker.MakeRegister(centuryAccessor.GetCenturyPeople());

            var valorRegister = helperFactory.BattleValorRegisterMaker.MakeRegister();

            var playerFormationUnit = new PlayerFightingUnit(
                entityAccessor, 
                playerBattalion,
                playerLeader,
                playerRearOfficer,
                statsMaker,
                playerFightingLines,
                playerEncMarkReg,
                valorRegister
                );

            playerFormationUnit.CanThrow = helperFactory.CanThrowProvider.PlayerCanThrow;

            var postBattle = commonSettings.MainFormationSettings.PostBattleSettings;

            // Here the override wins whenever it is non-null, including an empty collection; this
            // differs from the line overrides, which are tested for being positive.
            var decorationsAvailablePlayer =
                specificConfiguration.DecorationsOverridePlayer == null ?
                postBattle.DecorationsAvailablePlayer : specificConfiguration.DecorationsOverridePlayer;

            var decorationsAvailableTroop =
                specificConfiguration.DecorationsOverrideTroops == null ?
                    postBattle.DecorationsAvailableTroop : specificConfiguration.DecorationsOverrideTroops;

            var decorationChoice = new BattleDecorationChoice(decorationsAvailablePlayer, decorationsAvailableTroop, entityAccessor);

            // The initializer returned here still lacks the enemy deployment, which
            // CompleteInitializer adds later through EnemyFormation.
            var battleInitializer = new BattleInitializer(playerFormationUnit, enemyFightingUnit, specificConfiguration, doubleLulls, decorationChoice, battleTimeCount);

            return battleInitializer;

        }

        /// <summary>
        /// Because MakeInitializer assigns its own maker, a maker set here takes effect for
        /// CompleteInitializer only if this call comes after MakeInitializer.
        /// </summary>
        public void SetEnemyLinesMaker(IEnemyLinesMaker enemyLinesMaker)
        {
            this.enemyLinesMaker = enemyLinesMaker;
        }

        /// <summary>
        /// Throws InvalidOperationException when no lines maker has been assigned. Otherwise it
        /// builds the deployed lines first and the reserves second, then hands both to the enemy
        /// formation of the given initializer.
        /// </summary>
        public void CompleteInitializer(BattleInitializer battleInitializer)
        {
            if(enemyLinesMaker == null)
                throw new System.InvalidOperationException("The state of the of the Battle Initializer Factory is not valid for this operation.");
            var enemyDeployed = enemyLinesMaker.MakeEnemyLines();
            var enemyReserves = enemyLinesMaker.MakeReserves();
            battleInitializer.EnemyFormation.InitEnemyDeployment(enemyDeployed, enemyReserves);
        }
    }

    /// <summary>
    /// Starts a new battle with an empty valor register.
    /// </summary>
    public class BattleValorRegisterMaker : IBattleValorRegisterMaker
    {
        public BattleValorRegister MakeRegister()
        {
            return new BattleValorRegister();
        }
    }

    /// <summary>
    /// Restores a valor register from saved pairs of a long key and an int value.
    /// </summary>
    public class BattleValorRegisterMakerLoad : IBattleValorRegisterMaker
    {
        private IReadOnlyCollection<(long, int)> existingRegister;

        public BattleValorRegisterMakerLoad(IReadOnlyCollection<(long, int)> existingRegister)
        {
            this.existingRegister = existingRegister;
        }

        public BattleValorRegister MakeRegister()
        {
            return new BattleValorRegister(existingRegister);
        }
    }

    /// <summary>
    /// Returns throw permissions that are fixed at construction time.
    /// </summary>
    public class CanThrowProvider : ICanThrowProvider
    {
        private readonly bool playerCanThrow;
        private readonly bool enemyCanThrow;

        public CanThrowProvider(bool playerCanThrow, bool enemyCanThrow)
        {
            this.playerCanThrow = playerCanThrow;
            this.enemyCanThrow = enemyCanThrow;
        }

        public bool PlayerCanThrow { get => playerCanThrow; }
        public bool EnemyCanThrow { get => enemyCanThrow; }
    }

    /// <summary>
    /// For loaded battles, neither side may throw, whatever was allowed before.
    /// </summary>
    public class CanThrowProviderLoad : ICanThrowProvider
    {
        public bool PlayerCanThrow => false;
        public bool EnemyCanThrow => false;
    }

    public class DoubleLullsMaker : IDoubleLullsMaker
    {
        private readonly IDoubleLullConfiguration settings;

        public DoubleLullsMaker(IDoubleLullConfiguration settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Each key chosen by DoubleLullChooser maps to false. A repeated key is logged and skipped
        /// so that Dictionary.Add does not throw; for example, choices 2, 5, 2 give {2: false, 5:
        /// false} and one warning.
        /// </summary>
        public Dictionary<int, bool> MakeDoubleLulls()
        {
            var doubleLulls = new Dictionary<int, bool>();
            var chooser = new DoubleLullChooser(settings);
            foreach (int k in chooser.ChooseDoubleLulls())
            {
                if (doubleLulls.ContainsKey(k))
                {
                    Debug.LogWarning("Warning: repeated selection of the same double Lull");
                    continue;
                }
                doubleLulls.Add(k, false);
            }

            return doubleLulls;
        }
    }

    public class DoubleLullsMakerLoad : IDoubleLullsMaker
    {
        private IReadOnlyCollection<(int, bool)> doubleLulls;

        public DoubleLullsMakerLoad(IReadOnlyCollection<(int, bool)> doubleLulls)
        {
            this.doubleLulls = doubleLulls;
        }

        /// <summary>
        /// Keeps the saved bool for each key. Duplicate keys are skipped silently, so the first
        /// entry wins; for example, (3, true) followed by (3, false) gives {3: true}.
        /// </summary>
        public Dictionary<int, bool> MakeDoubleLulls()
        {
            var loadedDoubleLulls = new Dictionary<int, bool>();

            foreach (var (k,v) in doubleLulls)
            {
                if (!loadedDoubleLulls.ContainsKey(k))
                {
                    loadedDoubleLulls.Add(k, v);
                }
            }

            return loadedDoubleLulls;
        }
    }

    /// <summary>
    /// Generates a new enemy leader from standalone NPC data together with the troop opinion value.
    /// </summary>
    public class EnemyLeaderMaker : IEnemyLeaderMaker
    {
        private readonly IStandaloneNpcData leaderData;
        private readonly int enemyTroopOpinion;
    

        public EnemyLeaderMaker(IStandaloneNpcData leaderData, int enemyTroopOpinion)
        {
            this.leaderData = leaderData;
            this.enemyTroopOpinion = enemyTroopOpinion;
        }
        /// <summary>
        /// Each call runs BattleCharacterMaker.Make again, producing a new leader character rather
        /// than reusing a cached one.
        /// </summary>
        public FormationLeaderNpc MakeEnemyLeader()
        {
            var leaderMaker = new BattleCharacterMaker(leaderData.GetStandardData(), 
                leaderData.AlteratingData, leaderData.AiSettings);
            return new FormationLeaderNpc(leaderMaker.Make(), enemyTroopOpinion);
        }
    }

    public class EnemyLeaderMakerLoad : IEnemyLeaderMaker
    {
        private readonly IStandaloneNpcData leaderData;
        private readonly NpcRecord npcRecord;
        private readonly int enemyTroopOpinion;
        private readonly CharacterInitDataInvariant initDataInvariant;
        private readonly InventoryLoader inventoryLoader;

        public EnemyLeaderMakerLoad(IStandaloneNpcData leaderData, NpcRecord npcRecord, int enemyTroopOpinion, CharacterInitDataInvariant initDataInvariant, InventoryLoader inventoryLoader)
        {
            this.leaderData = leaderData;
            this.npcRecord = npcRecord;
            this.enemyTroopOpinion = enemyTroopOpinion;
            this.initDataInvariant = initDataInvariant;
            this.inventoryLoader = inventoryLoader;
        }
        /// <summary>
        /// Rebuilds the leader from a saved NpcRecord. The record supplies id, morale, fatigue,
        /// health, inventory, attributes and skills, while name, description, character type,
        /// avatar and AI settings still come from leaderData.
        /// </summary>
        public FormationLeaderNpc MakeEnemyLeader()
        {
            var standardData = leaderData.GetStandardData();
            var charInit = standardData.GetCharacterInitializer();
            // The inventory loader needs the body's natural weapon parameters to rebuild the saved
            // inventory.
            var weaponParams = charInit.CharacterTypeFactory.Body.NaturalWeaponParams;
            var inventoryBuilder = inventoryLoader.MakeInventoryBuilder(npcRecord.Inventory, weaponParams);
            ICharacterInitializerFactory charInitFactory = new CharacterInitializerFactoryLoad(npcRecord.NpcId, initDataInvariant, charInit.CharacterTypeFactory, npcRecord.Morale, npcRecord.Fatigue, npcRecord.Health, charInit.Avatar, inventoryBuilder);
            var charInitNew = charInitFactory.MakeInitializer();
            var attributeSet = new AttributeSetPlain(npcRecord.Attributes);
            var skillSet = new SkillSetPlain(npcRecord.Skills);
            var data = new NpcStandardDataPlain(standardData.NpcName, standardData.Description, attributeSet, skillSet,
                charInitNew);
            var leaderMaker = new BattleCharacterMaker(data, leaderData.AiSettings);
            return new FormationLeaderNpc(leaderMaker.Make(), enemyTroopOpinion);
        }
    }

    public class EnemyLinesMaker : IEnemyLinesMaker
    {
        /// <summary>
        /// Sets the number of lines made for each opponent and also the number of reserves.
        /// </summary>
        private readonly int lines;
        private readonly BattleCharacterMaker characterMaker;
        private IReadOnlyCollection<long> opponentIds;

        private const int NpcsPerLine = 3;
        public EnemyLinesMaker(int lines, BattleCharacterMaker characterMaker, IReadOnlyCollection<long> opponentIds)
        {
            this.lines = lines;
            this.characterMaker = characterMaker;
            this.opponentIds = opponentIds;
        }

        /// <summary>
        /// For each opponent id, this builds a list of lines that each hold NpcsPerLine fresh
        /// characters. For example, 2 opponents with 4 lines produce 2 × 4 × 3 = 24 Make calls, all
        /// from the shared character maker.
        /// </summary>
        public IReadOnlyCollection<EnemyLinesForOpponent> MakeEnemyLines()
        {
            var enemyLinesForOpponentList = new List<EnemyLinesForOpponent>();
            foreach (var id in opponentIds)
            {
                var lineDataList = new List<List<CharacterForCombat>>();
                EnemyLinesForOpponent enemyLinesForOpponent;
                for (int i = 0; i < lines; i++)
                {
                    var npcDataList = new List<CharacterForCombat>();
                    for (int j = 0; j < NpcsPerLine; j++) // Because there are three squads
                    {
                        var npcData = characterMaker.Make();

                        npcDataList.Add(npcData);
                    }
                    lineDataList.Add(npcDataList);
                }

                enemyLinesForOpponent = new EnemyLinesForOpponent(id, lineDataList);
                enemyLinesForOpponentList.Add(enemyLinesForOpponent);
            }

            return enemyLinesForOpponentList;
        }

        /// <summary>
        /// Builds one reserve per line, regardless of how many opponents there are; with 4 lines
        /// this gives 4 reserves.
        /// </summary>
        public IReadOnlyCollection<CharacterForCombat> MakeReserves()
        {
            var reserveData = new List<CharacterForCombat>();
            for (int i = 0; i < lines; i++)
            {
                var npcData = characterMaker.Make();
                reserveData.Add(npcData);
            }

            return reserveData;
        }
    }

    // Loads IN ORDER
    public class EnemyLinesMakerLoad : IEnemyLinesMaker
    {
        /// <summary>
        /// For each opponent, holds saved lines of NpcRecords. MakeEnemyLines keeps this nesting
        /// and order when converting the records.
        /// </summary>
        private readonly IReadOnlyCollection<EnemyLinesForOpponentRecord> enemyLinesForOpponentRecords;
        private readonly IReadOnlyCollection<NpcRecord> reserveRecords;
        /// <summary>
        /// A single template for every loaded NPC, so all of them share the same name, description,
        /// character type and avatar. Only NpcRecord values differ between them.
        /// </summary>
        private readonly INpcProductionInFormationData npcProductionInFormatioData;
        private readonly InventoryLoader inventoryLoader;
        private readonly CharacterInitDataInvariant initDataInvariant;
        private readonly IAIInitData aiSettings;

        public EnemyLinesMakerLoad(
            IReadOnlyCollection<EnemyLinesForOpponentRecord> enemyLinesForOpponentRecords,
            IReadOnlyCollection<NpcRecord> reserveRecords, 
            INpcProductionInFormationData npcProductionInFormatioData,
            InventoryLoader inventoryLoader,
            CharacterInitDataInvariant initDataInvariant,
            IAIInitData aiSettings)
        {
            this.enemyLinesForOpponentRecords = enemyLinesForOpponentRecords;
            this.reserveRecords = reserveRecords;
            this.npcProductionInFormatioData = npcProductionInFormatioData;
            this.inventoryLoader = inventoryLoader;
            this.initDataInvariant = initDataInvariant;
            this.aiSettings = aiSettings;
        }

        /// <summary>
        /// The number and length of lines come from the records themselves rather than from any
        /// line-count setting, so a restored battle reproduces the saved layout.
        /// </summary>
        public IReadOnlyCollection<EnemyLinesForOpponent> MakeEnemyLines()
        {
            var enemyLinesForOpponents = new List<EnemyLinesForOpponent>();
            foreach (var opponentLinesRecord in enemyLinesForOpponentRecords)
            {
                var enemyLines = new List<List<CharacterForCombat>>();
                foreach (var line in opponentLinesRecord.EnemyLines)
                {
                    var newLine = new List<CharacterForCombat>();
                    foreach (var npcRecord in line)
                    {
                        var charData = Convert(npcRecord);
                        newLine.Add(charData);
                    }
                    enemyLines.Add(newLine);
                }

                enemyLinesForOpponents.Add(new EnemyLinesForOpponent(opponentLinesRecord.OpponentId, enemyLines));
            }

            return enemyLinesForOpponents;
        }

        /// <summary>
        /// Converts one reserve per saved record, in the order the records are given.
        /// </summary>
        public IReadOnlyCollection<CharacterForCombat> MakeReserves()
        {
            var reserves = new List<CharacterForCombat>();
            foreach (var record in reserveRecords)
            {
                reserves.Add(Convert(record));
            }

            return reserves;
        }

        /// <summary>
        /// Rebuilds one saved NPC. Its inventory is checked against the template type's natural
        /// weapons, and its initializer uses the record's id and condition values. A new
        /// BattleCharacterMaker is created for each NPC, all sharing the same aiSettings.
        /// </summary>
        private CharacterForCombat Convert(NpcRecord npcRecord)
        {
            var inventoryBuilder =
                inventoryLoader.MakeInventoryBuilder(npcRecord.Inventory,
                    npcProductionInFormatioData.TypeFactory.Body.NaturalWeaponParams);
            var charInit = new CharacterInitializerFactoryLoad(
                npcRecord.NpcId, initDataInvariant,
                npcProductionInFormatioData.TypeFactory,
                npcRecord.Morale, npcRecord.Fatigue, npcRecord.Health,
                npcProductionInFormatioData.Avatar,
                inventoryBuilder).MakeInitializer();
            var attributeSet = new AttributeSetPlain(npcRecord.Attributes);
            var skillSet = new SkillSetPlain(npcRecord.Skills);
            var standardData = new NpcStandardDataPlain(
                npcProductionInFormatioData.NpcName,
                npcProductionInFormatioData.Description,
                attributeSet, skillSet, charInit);

            var characterMaker = new BattleCharacterMaker(standardData, aiSettings);

            return characterMaker.Make();

        }
    }

    /// <summary>
    /// The parameterless constructor leaves lastPositionsToUse null, which means every call
    /// distributes people fresh.
    /// </summary>
    public class FightingLinesMaker : IFightingLinesMaker
    {
        private readonly PeoplePositionRegister lastPositionsToUse;

        public FightingLinesMaker()
        {
            
        }

        public FightingLinesMaker(PeoplePositionRegister lastPositionsToUse)
        {
            this.lastPositionsToUse = lastPositionsToUse;
        }

        /// <summary>
        /// A stored assignment is reused only when its line count matches the requested one. On a
        /// mismatch, for example 3 lines before and 4 now, a warning is logged and control falls
        /// through to a fresh distribution. The reuse call passes false as the last argument,
        /// whereas the Load maker passes true.
        /// </summary>
        public FightingLines MakeFightingLines(IFormationLeader leader, CenturyPersonSet centuryPeople, int lines)
        {
            if (lastPositionsToUse != null)
            {
                if (lines != lastPositionsToUse.Lines)
                {
                    Debug.LogWarning("The lines of the last battle and the new one do not match. Redistributing...");
                }
                else
                {
                    return new FightingLines(leader, centuryPeople, lines, lastPositionsToUse.LineAssignment, false);
                }
            }

            return new FightingLines(leader, centuryPeople, lines);
        }
    }

    public class FightingLinesMakerLoad : IFightingLinesMaker
    {
        private readonly Dictionary<long, int> lineAssignment;

        public FightingLinesMakerLoad(IReadOnlyCollection<(long, int)> lineAssignment)
        {
            this.lineAssignment = new Dictionary<long, int>();
            foreach (var (k,l) in lineAssignment)
            {
                if (this.lineAssignment.ContainsKey(k))
                {
                    Debug.LogWarning($"Duplicate id \"{k}\" in line assignment");
                    continue;
                }
                this.lineAssignment.Add(k, l);
            }
        }

        /// <summary>
        /// Stores the caller's dictionary reference directly, so later changes to that dictionary
        /// are seen by MakeFightingLines.
        /// </summary>
        public FightingLinesMakerLoad(Dictionary<long, int> lineAssignment)
        {
            this.lineAssignment = lineAssignment;
        }
        /// <summary>
        /// Always applies the loaded assignment with no line-count check, unlike
        /// FightingLinesMaker.
        /// </summary>
        public FightingLines MakeFightingLines(IFormationLeader leader, CenturyPersonSet centuryPeople, int lines)
        {
            return new FightingLines(leader, centuryPeople, lines, lineAssignment, true);
        }
    }

    /// <summary>
    /// For a new battle, neither side counts as freshly rotated.
    /// </summary>
    public class FreshlyRotatedProvider : IFreshlyRotatedProvider
    {
        public bool FreshlyRotatedPlayer => false;
        public bool FreshlyRotatedEnemy => false;
    }

    /// <summary>
    /// Restores both sides' freshly rotated flags from saved values.
    /// </summary>
    public class FreshlyRotatedProviderLoad : IFreshlyRotatedProvider
    {
        private readonly bool freshlyRotatedPlayer;
        private readonly bool freshlyRotatedEnemy;

        public FreshlyRotatedProviderLoad(bool freshlyRotatedPlayer, bool freshlyRotatedEnemy)
        {
            this.freshlyRotatedPlayer = freshlyRotatedPlayer;
            this.freshlyRotatedEnemy = freshlyRotatedEnemy;
        }

        public bool FreshlyRotatedPlayer => freshlyRotatedPlayer;
        public bool FreshlyRotatedEnemy => freshlyRotatedEnemy;
    }

    /// <summary>
    /// Creates one mark per character returned by GetAllCharacters, in the same order, each
    /// starting from its constructor's defaults.
    /// </summary>
    public class IndividualEncourageRegisterMaker : IIndividualEncourageRegisterMaker
    {
        public List<IndividualEncouragementMark> MakeRegister(CenturyPersonSet centuryPeople)
        {
            var encourageRegister = new List<IndividualEncouragementMark>();

            foreach (var c in centuryPeople.GetAllCharacters())
            {
                var mark = new IndividualEncouragementMark(c);
                encourageRegister.Add(mark);
            }

            return encourageRegister;
        }
    }

}
