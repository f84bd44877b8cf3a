/*
 * Builds a complete standalone combat for the combat tests. Make resets the engine and installs
 * rigged dice, a parameter-echoing localizer and a proxy for global variables. It then creates the
 * player and his century, and registers through Saved every rules configuration, action, attitude,
 * AI and UI asset the combat factory reads. Start makes the combat from the factory, records its
 * end and counts each time the UI becomes interactable. The static helpers Click, Choose and Log
 * drive and read the built UI as a player would. NextTurn, Enemy and StrikeUntilOver rely on the
 * state that Start records, so Make and then Start must run before them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System;
using Cent.Tests.Characters;
using Cent.Tests.Items;
using UnityEngine.UI;
using UnityEngine;
using Vellezo.Cent.Audio;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century;
using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators;
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Characters.TypeFactories;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.AI.Conducts;
using Vellezo.Cent.Combat.AI.Factories;
using Vellezo.Cent.Combat.AI;
using Vellezo.Cent.Combat.Actions.FatigueCost;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Support.Wrappers;
using Vellezo.Cent.Combat.Actions.Types.Sub;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Actions.Wounding;
using Vellezo.Cent.Combat.Armor;
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Combat.Fighters.ActionStatus;
using Vellezo.Cent.Combat.Fighters.Cooldowns;
using Vellezo.Cent.Combat.Fighters.Speed;
using Vellezo.Cent.Combat.Modifiers.Identifiers;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.Options;
using Vellezo.Cent.Combat.Performance.PostCombat.UI;
using Vellezo.Cent.Combat.Performance.PostCombat;
using Vellezo.Cent.Combat.Performance;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.Combat.StanceLoss;
using Vellezo.Cent.Combat.UI.ActionChoice;
using Vellezo.Cent.Combat.UI.Attitudes;
using Vellezo.Cent.Combat.UI.Coordinators;
using Vellezo.Cent.Combat.UI.Looting;
using Vellezo.Cent.Combat.UI.Performance;
using Vellezo.Cent.Combat.UI.Targeting;
using Vellezo.Cent.Combat.UI;
using Vellezo.Cent.Combat;
using Vellezo.Cent.Common.Animation;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.Options;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.GlobalVars;
using Vellezo.Cent.Items.Armors.General;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Items;
using Vellezo.Cent.Localization;
using static Cent.Tests.Levelable.LevelableTests;
using CombatBattle = Vellezo.Cent.Combat.Combat;

namespace Cent.Tests.Combat
{
    /// <summary>
    /// What the combat scene and its assets hold: the combat factory with its UI prefab and settings, a player
    /// registered as the game's player, and a standalone combat's configuration whose enemies are made from
    /// plain NPC data. Make() gives them; Start() launches the combat as the Lua LaunchCombat does.
    /// </summary>
    internal class CombatScene
    {
        public CombatFactory Factory;
        public CombatCommonSetup Common;
        public StandaloneCombatConfiguration Standalone;
        public EntityAccessor Entities;
        public GlobalVarsWrapper Vars;
        public Character Player;
        /// <summary>
        /// The combat made by Start; it stays null before Start is called.
        /// </summary>
        public CombatBattle Combat;
        /// <summary>
        /// Set by the combat's CombatFinished event; it stays null while the combat goes on, and
        /// StrikeUntilOver loops on it.
        /// </summary>
        public CombatEndEventArgs End;
        /// <summary>
        /// Counts the UI's BecameInteractable events after Start, which NextTurn waits on.
        /// </summary>
        private int turns;
        /// <summary>
        /// Ordered Normal, Swift, Forceful, Cautious. The AI's attitude factory is wired by these
        /// indexes, and Normal, at index 0, is the one handed to Saved.Use.
        /// </summary>
        public Attitude[] Attitudes;
        /// <summary>
        /// Installed as the game's random generator in Make, so every action roll passes through
        /// it.
        /// </summary>
        public readonly Dice Rolls = new Dice();
        /// <summary>
        /// Collects the errors logged during the test; the tests assert that it stays empty.
        /// </summary>
        public readonly List<string> Errors = Tests.Common.Build.LoggedErrors();
        public Shared.Narration Narration;
        public GameLostBroadcaster GameLost;
        /// <summary>
        /// Assigned inside Make while the AI init data is built, so tests can reach the AI's action
        /// factory.
        /// </summary>
        public AIActionFactoryHumanoid Ai;

        /// <summary>The engine's random numbers, with the dice rolled by actions set by the test: each roll's active
        /// and antagonist totals (of two dice), from Next or else from Always; each roll's modifier is kept.</summary>
        public class Dice : IRandom
        {
            /// <summary>
            /// The fallback for every roll that is not rigged.
            /// </summary>
            private readonly UnityRandom random = new UnityRandom();
            /// <summary>
            /// Queued results are used first, one per roll, before Always is consulted.
            /// </summary>
            public readonly Queue<(int active, int antagonist)> Next = new Queue<(int, int)>();
            public (int active, int antagonist)? Always;
            /// <summary>
            /// Records every modifier passed to RollDice, including those of rolls left to chance.
            /// </summary>
            public readonly List<int> Modifiers = new List<int>();

            public RollResult RollDice(int modifier)
            {
                Modifiers.Add(modifier);
                // With nothing queued and no fixed result, the roll is a real one.
                if (Next.Count == 0 && Always == null)
                {
                    return random.RollDice(modifier);
                }
                // The queue takes precedence, and Always is not cleared by use, so it keeps
                // applying to every later roll.
                var (active, antagonist) = Next.Count > 0 ? Next.Dequeue() : Always.Value;
                // Each total is split into two dice, the first taking the larger half. For
                // example, 90 becomes 45 and 45, and 11 becomes 6 and 5.
                return new RollResult(new DiceRoll(active - active / 2, active / 2), new DiceRoll(antagonist - antagonist / 2, antagonist / 2), modifier);
            }

            /// <summary>
            /// Only RollDice is rigged; probability, one-in-n and interval rolls always go to the
            /// real generator.
            /// </summary>
            public bool Roll(float p) => random.Roll(p);
            public bool RollOneInN(int n) => random.RollOneInN(n);
            public float RollInterval(float min, float max) => random.RollInterval(min, max);
            public int RollInterval(int min, int max) => random.RollInterval(min, max);
        }

        /// <summary>Fills ${PARAM}-style parameters, or adds them after the key when the key has none.</summary>
        private class Localizer : LocalizerNull, ILocalizer
        {
            /// <summary>
            /// When the text holds the parameter name it is replaced. Otherwise it is appended, so
            /// "k" with parameter P and value 7 becomes "k P=7". This is how the tests find keys
            /// and values in the combat log.
            /// </summary>
            string ILocalizer.SetParam(string text, string paramName, string value) => text.Contains(paramName) ? text.Replace(paramName, value) : text + " " + paramName + "=" + value;
            /// <summary>
            /// The int form formats the number and goes through the interface cast, because the
            /// string form is an explicit interface implementation.
            /// </summary>
            string ILocalizer.SetParam(string text, string paramName, int value) => ((ILocalizer)this).SetParam(text, paramName, value.ToString());
        }

        /// <summary>A fresh world holding the combat scene: one enemy in the first line out of <paramref name="enemies"/>.</summary>
        public static CombatScene Make(int enemies = 1, int firstLine = 1, int seed = 1)
        {
            // Resetting first keeps objects, assets and handlers from an earlier test out of this
            // scene.
            EngineHost.Reset();
            // Seeding Unity's generator makes the unrigged rolls and the NPC generation repeat for
            // the same seed.
            UnityEngine.Random.InitState(seed);
            // Empties what Saved holds before this scene registers its own assets.
            Saved.Clear();
            var scene = new CombatScene();
            // The Dice are provided before any character or combat exists, so nothing captures
            // another generator.
            RandomLocator.ProvideRandomGenerator(scene.Rolls);
            // The player carries a gladius, a scutum and a lorica. The enemy below gets a spatha,
            // no shield and a galea.
            var playerData = CharacterAssets.InitData(CharacterAssets.Inventory(Weapon("gladius", WeaponSkillType.ShortSword), ItemAssets.Shield("scutum", 1),
                ItemAssets.Armor("lorica", ItemType.TorsoArmor, 3, quickness: 2)));
            // Both sides share the humanoid character type, whose body parts come from Body.
            var humanoid = EngineHost.Asset<CharacterTypeFactoryHumanoid>(t => t.With("body", Body()));
            playerData.With("characterTypeFactory", humanoid);
            var enemyData = CharacterAssets.InitData(CharacterAssets.Inventory(Weapon("spatha", WeaponSkillType.LongSword), null, ItemAssets.Armor("galea", ItemType.Helmet, 2, quickness: 1))).With("characterTypeFactory", humanoid);
            // The localizer is provided before any text is created, so every key passes through
            // SetParam.
            LocalizableTextRoot.Provide(new Localizer());
            scene.Vars = Saved.Asset<GlobalVarsWrapper>();
            // DispatchProxy builds an IGlobalVarsAccessor out of the global-vars tests' Accessor
            // type.
            scene.Vars.SetGlobalVarAccessor(DispatchProxy.Create<Vellezo.Cent.IGlobalVarsAccessor, GlobalVars.GlobalVarsTests.Accessor>());
            scene.Entities = Saved.Asset<EntityAccessor>();
            // The entity accessor is initialized before MakePlayer and MakeCentury use its player
            // and century accessors.
            scene.Entities.Initialize();
            // Inside the load callback, the input inhibitor listens to the loading signaller, and
            // the tracker built on it becomes the input listener every UI element uses.
            EngineHost.LoadObjects(() =>
            {
                var inhibitor = Saved.Asset<InputInhibitor>();
                inhibitor.InitListening(new[] { Saved.Asset<LoadingSignaller>() });
                var tracker = new GameObject("Input").AddComponent<InputListenerTracker>().With("inhibitor", inhibitor);
                tracker.Init();
                InputListenerBase.Provide(tracker);
            });
            var sfx = new GameObject("Sfx").AddComponent<AudioSource>();
            // The audio service gets only a sound-effects player, on a new AudioSource; the first
            // argument is null.
            Saved.Asset<AudioService>().InitPlayers(null, new AudioWrapperSfx(sfx, "volumeSfx"));
            // The player is created before the century, and the same init data is reused for the
            // century's military unit.
            scene.Player = MakePlayer(scene, playerData);
            MakeCentury(scene, playerData);

            Saved.Use(EngineHost.Asset<CombatTypeNormal>(t => t.With("healthFieldTitle", new LocalizableText("Health"))));
            // Each attitude is given as (id, attack, speed, defense). Forceful's +10 attack is
            // what raises the strike preview by 10 in the action tests.
            var attitudes = new (string id, int attack, int speed, int defense)[] { ("Normal", 0, 0, 0), ("Swift", -5, 3, 0), ("Forceful", 10, 0, -5), ("Cautious", -10, 0, 10) };
            scene.Attitudes = attitudes.Select(t => EngineHost.Asset<Attitude>(a => a.With("attitudeId", t.id).With("attitudeName", new LocalizableText(t.id))
                .With("damageMultiplier", 1f).With("defenseModifier", t.defense).With("attackModifier", EngineHost.Asset<AttitudeAttackModifierFixed>(m => m.With("modifier", t.attack)))
                .With("speedFactorModifier", EngineHost.Asset<AttitudeSpeedFactorFixed>(m => m.With("modifier", t.speed))))).ToArray();
            Saved.Use(scene.Attitudes[0]);
            // Registers the rules' configuration assets, such as speed, fatigue, stance loss,
            // wounds and armour, along with the modifier descriptors.
            Settings();
            Saved.Asset<PrefCombatOptionsWrapper>(w => w.With("combatSpeedOptionName", Option("combatSpeed")).With("clickForDetailsTipName", Option("clickForDetailsTip"))
                .With("combatHideAnimatedRolls", Saved.Own<OptionOnOff>(o => o.With("optionName", Option("hideAnimatedRolls"))))
                .With("tutorialOption", Saved.Own<OptionOnOff>(o => o.With("optionName", Option("combatTutorial")))));
            scene.Narration = Saved.Asset<Shared.Narration>();
            scene.GameLost = Saved.Asset<GameLostBroadcaster>();
            scene.Common = Saved.Asset<CombatCommonSetup>();
            // The three sub-actions carry roll modifiers of 0, -10 and +10. The player's actions
            // and the AI factory share these same objects.
            var feintSubs = new[] { Sub("Normal feint", 0), Sub("Deft feint", -10), Sub("Bluff", 10) };
            var bashSubs = new[] { Sub("Straight knock", 0), Sub("High knock", -10), Sub("Charge", 10) };
            // Close in is preliminary. It is kept in a variable because the AI's action factory
            // receives the same asset.
            var closeIn = Saved.Asset<ActionTypeContinue>(a => a.With("description", new LocalizableText("Close in")).With("isPreliminary", true));
            // The actions the player is offered, labelled by their descriptions; Click finds them
            // by those labels.
            var actions = new ActionType[]
            {
                closeIn,
                Saved.Asset<ActionTypeStrike>(a => a.With("description", new LocalizableText("Strike"))
                    .With("supportData", Saved.Asset<ActionSupportDataStrike>(d => d.With("softSpotBaseAttackModifier", -20).With("softSpotDamageBonus", 10)))),
                Saved.Asset<ActionTypeFeint>(a => a.With("description", new LocalizableText("Feint")).With("subActions", feintSubs)
                    .With("supportData", Saved.Asset<ActionSupportDataFeint>(d => d.With("damageReduction", 5).With("stanceModerateLack", 30).With("stanceSevereLack", 60)))),
                Saved.Asset<ActionTypeBash>(a => a.With("description", new LocalizableText("Bash")).With("subActions", bashSubs)
                    .With("bashWrapper", Saved.Asset<BashUtilityWrapperShield>())),
                Saved.Asset<ActionTypeTrick>(a => a.With("description", new LocalizableText("Trick"))
                    .With("supportData", Saved.Asset<ActionSupportDataTrick>(d => d.With("stanceRecovered", 10).With("attributesDivisor", 10).With("combatSkillDivisor", 10)))),
                Saved.Asset<ActionTypeRecover>(a => a.With("description", new LocalizableText("Recover")).With("supportData", Saved.Asset<ActionSupportDataRecover>(d => d
                    .With("baseModifier", 10).With("bonusForFailure", 5).With("recoveredQtyBase", 10).With("recoveredQtyCrdDivisor", 10).With("undisturbedRecoveredQtyBase", 20).With("fatigueLevelMalus", 2)))),
                Saved.Asset<ActionTypeDefensiveFocus>(a => a.With("description", new LocalizableText("Defensive focus"))),
                Saved.Asset<ActionTypePrepareAttack>(a => a.With("description", new LocalizableText("Prepare attack"))),
                Saved.Asset<ActionTypeRecoupFocus>(a => a.With("description", new LocalizableText("Recoup focus"))),
                Saved.Asset<ActionTypeIntimidate>(a => a.With("description", new LocalizableText("Intimidate")).With("moraleReq", 50)
                    .With("supportData", Saved.Asset<ActionSupportDataIntimidate>(d => d.With("penalty", 10).With("effectDuration", 2).With("moraleLoss", 10)))),
                Saved.Asset<ActionTypeProtectAllies>(a => a.With("description", new LocalizableText("Protect allies"))),
            };
            // The strike conduct used by the AI's action factory: an optimal enemy stance of 100
            // and a weight of 50 against an enemy at full stance.
            var strikeConduct = Saved.Own<TypicalActionConduct>(c => c.With("enemyStanceOptimal", 100).With("fullStanceEnemyWeight", 50));
            Saved.Asset<NormalizationConfiguration>(c => c.With("normalizeTo", 100f).With("discardThreshold", 0.9f));
            // The AI gets aggressiveness 50 and the four attitudes by index. Its action factory
            // uses the player's Close in and sub-actions, plus its own Continue and soft-spot
            // Strike.
            var ai = Saved.Asset<AIInitData>(d => d.With("aggressivenessContainer", EngineHost.Asset<AggressivenessSimple>(a => a.With("aggressiveness", 50)))
                .With("attitudeFactory", Saved.Asset<AIAttitudeFactory>(f => f.With("normal", scene.Attitudes[0]).With("swift", scene.Attitudes[1]).With("forceful", scene.Attitudes[2])
                    .With("cautious", scene.Attitudes[3]).With("conductNormal", Saved.Own<AttitudeConduct>(c => c.With("fixedWeight", 50).With("isNoTargetAllowed", true).With("isPreliminaryFastestAllowed", true)))))
                .With("actionsFactory", scene.Ai = Saved.Asset<AIActionFactoryHumanoid>(f => f.With("strikeConduct", strikeConduct).With("closeIn", closeIn)
                    .With("continue", Saved.Own<ActionTypeContinue>(a => a.With("description", new LocalizableText("Continue"))))
                    .With("softSpotStrike", Saved.Own<ActionTypeStrike>(a => a.With("description", new LocalizableText("Soft spot")).With("isSoftSpotStrike", true)))
                    .With("normalFeintSub", feintSubs[0]).With("deftFeintSub", feintSubs[1]).With("bluffFeintSub", feintSubs[2])
                    .With("straightKnockBashSub", bashSubs[0]).With("highKnockBashSub", bashSubs[1]).With("chargeBashSub", bashSubs[2]))));
            // The results are even at a score of 0, victory from 1 with +5 impetus, triumph from
            // 50 with +10, and defeat at -1 with -5.
            Saved.Asset<PerformanceResultConfiguration>(c => c.With("neutralConsequence", Consequence("even", 0, 0))
                .With("positiveConsequences", new[] { Consequence("victory", 1, 5), Consequence("triumph", 50, 10) }).With("negativeConsequences", new[] { Consequence("defeat", -1, -5) }));
            Saved.Asset<ValorCombatConfiguration>(v => v.With("skillBonuses", new[] { Bonus(5, 0), Bonus(5, 30) }).With("equipmentBonuses", new[] { Bonus(2, 0) }).With("percentageBySlope", 10));
            Saved.Asset<ValorAttributeConfiguration>(a => a.With("irrelevantAverageRange", new MinMaxInt().With("min", 30).With("max", 60)).With("highBonus", 1)
                .With("highBonusThreshold", 70).With("highestBonusThreshold", 90));
            Saved.Asset<SellPriceConfiguration>(c => c.With("sellMultiplier", 0.5f));
            // The loot and post-combat views each get a FadeOutDestroyer; post-combat fighter
            // displays are laid out in rows of 3.
            Saved.Use(Saved.Prefab<LootView>(v => Saved.Part<FadeOutDestroyer>(v.gameObject)));
            Saved.Use(Saved.Prefab<PostCombatView>(v =>
            {
                Saved.Part<FadeOutDestroyer>(v.gameObject);
                v.With("fighterDisplayPrefab", Saved.Prefab<PostCombatFighterDisplay>(d => d.With("rowSize", 3)));
            }));
            // BuildUI reads scene.Attitudes, so the UI prefab is built only after the attitudes
            // exist.
            scene.Factory = Saved.Asset<CombatFactory>(f => f
                .With("combatUIPrefab", Saved.Prefab<CombatUI>(ui => BuildUI(ui, scene)))
                .With("playerFighterActions", EngineHost.Asset<ActionTypeCollection>(c => c.With("actions", actions))));

            // Enemies are NPCs named Gaul with typical attributes of 40 and the listed skill
            // levels, generated from the enemy init data.
            var npc = Saved.Asset<StandaloneNpcDataCommon>(n => n.With("aiSettings", ai)
                .With("standardData", EngineHost.Asset<NpcStandardData>(s => s.With("npcName", new LocalizableText("Gaul")).With("initData", enemyData)
                    .With("typicalAttributes", CharacterAssets.Attributes(40)).With("typicalSkills", EngineHost.Asset<SkillSetPlainSO>(k => k.With("longSword", 30).With("shortSword", 30)
                        .With("shield", 30).With("unarmed", 20).With("discipline", 30)))))
                .With("alteratingData", EngineHost.Asset<NpcAlteratingData>(d => d.With("amountToGenerate", 4).With("skillDistributionClusterSize", 2)
                    .With("attributesGeneratorData", EngineHost.Asset<AttributesGeneratorData>()).With("skillsGeneratorData", EngineHost.Asset<SkillsGeneratorData>())
                    .With("inventoryOverrideData", Saved.Asset<Vellezo.Cent.Characters.Inventory.Overriding.InventoryOverrideData>()))));
            // The configuration's id is duel. The spawner makes as many enemies as were asked for
            // and puts firstLine of them in the first line.
            scene.Standalone = Saved.Asset<StandaloneCombatConfiguration>(c => c.With("id", "duel")
                .With("spawnerFactoryEnemies", new NpcSpawnerFactory().With("quantity", enemies).With("firstLineSize", firstLine)
                    .With("potentialSpawns", new[] { new NpcSpawnData().With("npcData", npc) })));
            return scene;
        }

        /// <summary>Launches the standalone combat as Lua LaunchCombat does, with its post-combat process; a duel from a formation gives the valor expected.</summary>
        public PostCombatProcess Start(int expectations = 0)
        {
            // The existing player fights the standalone recipe, and expectations is passed
            // straight to the factory.
            Combat = Factory.MakeCombat(new CombatExistingCharacterSet(Player), new CombatRecipeStandalone(Standalone), expectations);
            Combat.CombatFinished += (s, e) => End = e;
            // Counted on the single combat UI, so each time the player may act, turns grows by
            // one.
            EngineHost.All<CombatUI>().Single().BecameInteractable += (s, e) => turns++;
            // The post-combat process is made next, and the combat-end narration is launched
            // through it, before it is returned.
            var process = Factory.MakePostCombatProcess(Combat);
            Factory.MakePostCombatNarrationLauncher(process, Standalone.NarrationCombatEnd);
            return process;
        }

        /// <summary>The rules' numbers, as the configuration assets hold them.</summary>
        private static void Settings()
        {
            // One normal action per round. The speed factor is limited to 10, quickness gives
            // between -3 and +3, each fatigue level costs 1, and morale adds with factor 1.
            Saved.Asset<SpeedFactorConfiguration>(c => c.With("normalActionsPerRound", 1).With("limit", 10).With("quicknessHighestFactor", 3).With("quicknessLowestFactor", -3)
                .With("fatigueMalusPerLevel", -1).With("moraleBonusFactor", 1));
            Saved.Asset<FatigueCostConfiguration>(c => c.With("strike", 2).With("feint", 2).With("bash", 3).With("recover", 1).With("prepareAttack", 1)
                .With("defensiveFocusAttacked", 1).With("changedAttitudeIncrement", 1).With("missingStancePerIncrement", 20));
            // A missed strike costs 5 to 10 stance, a feint 10 to 20 and a bash 15 to 25. A trick
            // takes 10 plus the quotient by 10.
            Saved.Asset<StanceLossConfiguration>(c => c.With("strikeMissedLossMin", 5).With("strikeMissedLossMax", 10).With("feintLossMin", 10).With("feintLossMax", 20)
                .With("bashLossMin", 15).With("bashLossMax", 25).With("bashMissedLossMin", 5).With("bashMissedLossMax", 10).With("trickBaseLoss", 10).With("trickLossIntellectDivisor", 10)
                .With("feintResistedCoeff", 0.5f).With("bashResistedDefenderCoeff", 0.5f).With("bashResistedAttackerCoeff", 0.5f).With("easyAttack", 10).With("veryEasyAttack", 20));
            Saved.Asset<DefenseFocusConfiguration>(c => c.With("bonusPerAction", 5).With("speedFactorBase", -2).With("speedFactorAttacked", -1).With("impetusLoss", 5)
                .With("impetusLossTurns", 2).With("impetusLossDisciplineDifficulty", 50));
            Saved.Asset<PrepareAttackConfiguration>(c => c.With("bonusPerAction", 5).With("bonusDisciplineDivisor", 10).With("maxDefenseMalus", 10).With("malusDisciplineDivisor", 10)
                .With("baseDifficulty", 50).With("fatigueCostMultiplier", 1f));
            Saved.Asset<RecoupFocusConfiguration>(c => c.With("cooldownRemainingActions", 1).With("cooldownFatigueLevel", 1).With("fatigueCostMultiplier", 1f));
            Saved.Asset<CooldownConfiguration>(c => c.With("prepareAttack", 2).With("recoupFocus", 3).With("intimidate", 2).With("trick", 2));
            Saved.Asset<ReplacementConfiguration>(c => c.With("delay", 1));
            Saved.Asset<PerformanceConfiguration>(c => c.With("pointsPerStance", 1).With("pointsPerHealthPercent", 2));
            Saved.Asset<WoundConfiguration>(c => c.With("defenderStanceDivisor", 10));
            Saved.Asset<GrazeConfiguration>(c => c.With("attackModifierRequirement", 0).With("grazedStanceDivisor", 10).With("grazedDamageDivisor", 2));
            Saved.Asset<ArmorBypassConfiguration>(c => c.With("baseDifficulty", 50).With("normalUnskilledLevel", 20).With("normalSkillPointsDivisor", 5)
                .With("softSpotUnskilledLevel", 30).With("softSpotSkillPointsDivisor", 5).With("weaponAccuracyMultiplier", 1).With("weaponReachMultiplier", 1));
            Saved.Asset<ArmorProtectionConfiguration>(c => c.With("damageProtectionReduction", 1).With("damageProtectionStepIncrease", 2));
            Saved.Asset<StrengthDamageCalculator>(c => c.With("minDamage", 1));
            var descriptors = Saved.Asset<ModifierDescriptorSet>(d => d.With("descriptors", Descriptors()));
            Saved.Asset<ModifierDescriptorSetComposed>(d => d.With("descriptorSets", new[] { descriptors }));
            Saved.Asset<TextColorConverter>(c => c.With("colorOpen", "<color=#COLOR>").With("colorPlaceholder", "COLOR").With("colorClose", "</color>"));
            // Fatigue and morale each get three tiers, given as (measure, modifier) pairs.
            Saved.Use(EngineHost.Asset<FatigueDecipherer>(d => d.With("settings", Tiers((0, 0), (30, -5), (60, -10)))));
            Saved.Use(EngineHost.Asset<MoraleDecipherer>(d => d.With("settings", Tiers((0, -10), (30, 0), (70, 5)))));
        }

        /// <summary>One descriptor for each kind of modifier, named by its id.</summary>
        internal static IEnumerable<ModifierDescriptor> Descriptors() => typeof(ModifierType).Assembly.GetTypes().Where(typeof(ModifierType).IsAssignableFrom)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public)).Select(f => (string)(ModifierType)f.GetValue(null)).Distinct()
            .Select(id => new ModifierDescriptor().With("id", id).With("descriptorName", new LocalizableText(id)));

        /// <summary>
        /// A stance-abating sub-action with the given attack roll modifier. Its stance-loss and
        /// failure-loss increments both range from 0 to 5.
        /// </summary>
        private static SubActionTypeStanceAbater Sub(string name, int modifier) => Saved.Own<SubActionTypeStanceAbater>(a => a
            .With("description", new LocalizableText(name)).With("subActionData", Saved.Own<SubSupportDataStanceAbater>(d => d.With("attackRollModifier", modifier)
                .With("stanceLossIncrement", new MinMaxInt().With("min", 0).With("max", 5)).With("failureLossIncrement", new MinMaxInt().With("min", 0).With("max", 5)))));

        /// <summary>
        /// Both weapons deal 15 to 25 damage and 10 to 20 stance damage, with a strength divisor of
        /// 10.
        /// </summary>
        private static WeaponDataStandard Weapon(string id, WeaponSkillType skill) => ItemAssets.Weapon(id, skill)
            .With("damageMin", 15).With("damageMax", 25).With("stanceDamageMin", 10).With("stanceDamageMax", 20).With("strengthDivisor", 10);

        private static PerformanceResultConsequence Consequence(string name, int score, int impetus) => new PerformanceResultConsequence()
            .With("resultDescription", new LocalizableText(name)).With("scoreRequirement", score).With("impetusVariation", impetus);

        private static ValorBonus Bonus(int bonus, int threshold) => new ValorBonus().With("bonus", bonus).With("valueThreshold", threshold);

        /// <summary>A humanoid body: parts aimed at with their modifiers and damage multipliers.</summary>
        private static BodyHumanoid Body()
        {
            // Builds one body part. Stance damage is always multiplied by 1, and each part gets
            // its own hotkey asset.
            BodyPart Part(string id, int modifier, float damage, bool lower = false) => EngineHost.Asset<BodyPart>(p => p.With("bodyPartId", id).With("bodyPartName", new LocalizableText(id))
                .With("targetModifier", modifier).With("healthDamageMultiplier", damage).With("stanceDamageMultiplier", 1f).With("lowerBody", lower).With("bodyPartHotkey", EngineHost.Asset<Hotkey>()));
            // The torso is the easiest target, at 0 and full damage. The neck is hardest, at -30,
            // and does double damage. The groin and leg are marked as lower body.
            return EngineHost.Asset<BodyHumanoid>(b => b.With("head", Part("Head", -20, 1.5f)).With("neck", Part("Neck", -30, 2f)).With("torso", Part("Torso", 0, 1f))
                .With("arm", Part("Arm", -10, 0.5f)).With("groin", Part("Groin", -20, 1.5f, true)).With("leg", Part("Leg", -10, 0.7f, true))
                .With("naturalWeaponParams", EngineHost.Asset<Vellezo.Cent.Items.Weapons.Natural.NaturalWeaponParameterSet>()));
        }

        private static OptionName Option(string id) => Saved.Own<OptionName>(n => n.With("id", id));

        /// <summary>
        /// Each tier's description is "tier" followed by its measure, for example "tier30".
        /// </summary>
        private static StatTierSettings Tiers(params (int measure, int modifier)[] tiers) => EngineHost.Asset<StatTierSettings>(s => s.With("tiers",
            tiers.Select(t => new StatTier().With("statMeasure", t.measure).With("modifier", t.modifier).With("description", new LocalizableText("tier" + t.measure)))));

        /// <summary>Waits for the button labelled <paramref name="label"/> to be shown and usable, then clicks it as the player would.</summary>
        public static void Click(string label)
        {
            // Matches a button that is active and interactable, by its text or, where it has no
            // text, by its object name. That is why names such as btnCancel can be clicked too.
            Button Usable() => EngineHost.All<Button>().FirstOrDefault(b => b.isActiveAndEnabled && b.IsInteractable() && (b.GetComponentInChildren<TMPro.TMP_Text>()?.text ?? b.name) == label);
            // Waits with a limit of 3000. If no such button appears, it throws with the current
            // screen so the failure shows what was offered.
            if (!EngineHost.RunUntil(() => Usable() != null, 3000))
            {
                throw new InvalidOperationException("No button " + label + " in\n" + EngineHost.Screen());
            }
            // Finds the button again, because the one seen in the wait may have changed by now.
            EngineHost.Click(Usable());
        }

        /// <summary>Turns on the shown toggle named <paramref name="name"/> (an attitude, or an enemy's "target"), as the player would.</summary>
        public static void Choose(string name, int index = 0)
        {
            // The index picks among shown toggles that share a name, in the order EngineHost.All
            // returns them; each enemy placement's toggle is named target.
            EngineHost.Toggle(EngineHost.All<Toggle>().Where(t => t.isActiveAndEnabled && t.name == name).ElementAt(index), true);
        }

        /// <summary>Runs frames until the player is asked for the next action.</summary>
        public void NextTurn()
        {
            // Takes the current count, then runs until it grows, which happens the next time the
            // UI becomes interactable.
            int turn = turns;
            EngineHost.RunUntil(() => turns > turn);
        }

        /// <summary>The character of the first enemy shown.</summary>
        public Character Enemy() => EngineHost.All<FighterUI>().Select(u => u.CurrentFighter).First(f => f != null && !f.Side.IsPlayerSide).Character;

        /// <summary>The player strikes at the body part on each turn until the combat is over and its screen gone.</summary>
        public void StrikeUntilOver(string bodyPart = "Torso")
        {
            // Each pass runs until either the combat ends or a Strike button is shown, and strikes
            // only if the combat is still going.
            while (End == null)
            {
                EngineHost.RunUntil(() => End != null || EngineHost.Screen().Contains("[Strike]"));
                if (End == null)
                {
                    Click("Strike");
                    Click(bodyPart);
                }
            }
        }

        /// <summary>The combat log's lines, oldest first.</summary>
        public static string Log() => string.Join("\n", EngineHost.All<LogMessage>().Select(m => m.CurrentText));

        /// <summary>
        /// The player has attributes of 50 and skills from sets of 40 and 60. He may use only short
        /// swords and starts with 100 money. He is created through the player accessor, which then
        /// returns his character.
        /// </summary>
        private static Character MakePlayer(CombatScene scene, CharacterInitData data)
        {
            var abilities = CharacterAssets.Abilities();
            var trainable = new TrainableEntity(abilities.MakeAttributes(CharacterAssets.Attributes(50)), abilities.MakeSkills(CharacterAssets.Skills(40), CharacterAssets.Skills(60)));
            var traits = new TraitSetFactory(Table((1, 100), (99, 100)), Saved.Asset<TraitNameTable>()).MakeTraitSet(5, 5, 5, 5);
            var opinions = new OpinionSetFactory(Table((1, 100), (99, 100)), Saved.Asset<OpinionNameTable>()).MakeOpinionSet(5, 5);
            var none = new string[0];
            // The equipment restriction allows no shield, armour or ornament types.
            var player = new PlayerInitializer(new PlayerName("Marcus", "Iunius", "Brutus"), trainable, Saved.Asset<StabilityConfiguration>(), new StressFactory(), traits, opinions,
                new ExpertiseTrackerPlayer(), new PlayerBackstory("soldier", none), Saved.Asset<CenturionRank>(),
                new EqRestrictionPlain(new[] { WeaponSkillType.ShortSword }, new Vellezo.Cent.Items.Shields.ShieldType[0], new Vellezo.Cent.Items.Armors.ArmorPermissionType[0], new Vellezo.Cent.Items.Ornaments.OrnamentType[0]),
                Saved.Asset<MoneyConfiguration>(m => m.With("initialMoney", 100)), Saved.Asset<DeedsBroadcaster>(), scene.Vars);
            scene.Entities.GetPlayerAccessor().CreateNewPlayer(player, new CharacterInitializerFactory(data).MakeInitializer());
            return scene.Entities.GetPlayerAccessor().GetCharacter();
        }

        /// <summary>The player's century, as part 014's CenturyCreator registers one.</summary>
        private static void MakeCentury(CombatScene scene, CharacterInitData data)
        {
            // The century has 80 men, attributes of 40 and skills from sets of 30 and 50. Its
            // military unit copies the player's invariant init data, inventory and initial morale.
            var abilities = CharacterAssets.Abilities();
            var skills = EngineHost.Asset<CenturySkillSetPlainSO>(k => k.With("artillery", 10).With("engineering", 10));
            var century = new CenturyInitializer(new CenturyIdentity(Saved.Asset<CenturyName>(), new CenturyAffiliation(new LocalizableText("legion"), new LocalizableText("cohort"))),
                new TrainableEntity(abilities.MakeAttributes(CharacterAssets.Attributes(40)), abilities.MakeSkills(CharacterAssets.Skills(30), CharacterAssets.Skills(50))),
                abilities.MakeCenturySkills(skills, skills), Saved.Asset<StabilityConfiguration>(), new StressFactory(), new ExpertiseTrackerTroop(),
                new PeopleGenerationComponentFactory(Saved.Asset<PeopleGenerationConfiguration>()), new CenturySizePlain(80), Saved.Asset<CenturySizeCriticalConfiguration>(),
                new CenturyPersonSet(Saved.Asset<PrincipalisCreator>()), Saved.Asset<NpcProductionInFormationData>());
            var unit = new MilitaryUnitInitializerFactory(Saved.Asset<MilitaryUnitInitData>(u => u.With("initDataInvariant", data.InitDataInvariant)
                .With("typicalInventoryData", data.InventoryData).With("initialMorale", data.InitialMorale))).MakeInitializer();
            scene.Entities.GetCenturyAccessor().CreateNewCentury(century, unit);
        }

        private static void BuildUI(CombatUI ui, CombatScene scene)
        {
            GameObject root = ui.gameObject;
            // This one exclusive listener is shared by the action and sub-action containers.
            var listener = root.AddComponent<InputListenerExclusive>();
            Saved.Use(Saved.Prefab<IndividualPerformancePopup>(p => Animate(Saved.Part<Animator>(p.gameObject), null, 1f, ScriptableObject.CreateInstance<AnimationEndDestroyer>())));
            Saved.Part<FadeOutDestroyer>(root);
            ui.With("waitForSecondsOnFinish", 1f);
            // One selector for each of the four enemy placements, filled in order as they are
            // made.
            var selectors = new TargetSelector[4];
            // The enemy fighter container is fetched by its type name and added as a component.
            // Its target selector is then set by name.
            var enemyContainer = typeof(CombatUI).Assembly.GetType("Vellezo.Cent.Combat.UI.FighterContainerEnemy");
            ui.With("participantsContainer", Saved.Part<CombatParticipantsContainer>(root, "participantsContainer", p =>
            {
                // Eight placements are made: the player, three allies and four enemies, each added
                // to the participants container under its own name.
                foreach (var name in new[] { "placementPlayer", "placementAlly1", "placementAlly2", "placementAlly3", "placementEnemy", "placementEnemy2", "placementEnemy3", "placementEnemy4" })
                {
                    var go = new GameObject(name);
                    go.transform.SetParent(p.transform, false);
                    if (name.StartsWith("placementEnemy"))
                    {
                        // The count of selectors already made gives the next free slot, so the
                        // four enemy placements take slots 0 to 3.
                        int i = selectors.Count(t => t != null);
                        selectors[i] = Saved.Part<TargetSelector>(go, "target");
                        EngineHost.Set(go.AddComponent(enemyContainer), "targetSelector", selectors[i]);
                    }
                    else
                    {
                        go.AddComponent<FighterContainerStandard>();
                    }
                    p.With(name, Saved.Part<FighterPlacement>(go));
                }
            }));
            ui.With("actionChoiceManager", Saved.Part<ActionChoiceManager>(root, "actionChoiceManager", m => m
                .With("actionButtonPrefab", Saved.Prefab<ActionButton>(b => b.With("maxTitleLength", 30).With("btnAction", Saved.Part<Button>(b.gameObject))
                    .With("txtTitle", Saved.Part<TMPro.TextMeshProUGUI>(b.gameObject, "txtTitle"))))
                .With("actionsContainer", Saved.Part<ActionChoiceContainer>(m.gameObject, "actionsContainer", c => c.With("actionInputListener", listener)
                    .With("subActionsContainer", Saved.Part<SubActionChoiceContainer>(m.gameObject, "subActionsContainer", c => c.With("actionInputListener", listener)))
                    .With("attitudeChoiceContainer", Saved.Part<AttitudeToggleGroup>(m.gameObject, "attitudes", g =>
                    {
                        var group = g.gameObject.AddComponent<ToggleGroup>();
                        // One toggle per attitude, named by its id, which is how Choose finds
                        // Forceful. Sharing one toggle group means only one attitude is on at a
                        // time.
                        g.With("attitudesAvailable", scene.Attitudes.Select(a => Saved.Part<AttitudeToggle>(g.gameObject, a.AttitudeId, t => t
                            .With("attitude", a).With("toggle", t.gameObject.AddComponent<Toggle>().With("m_Group", group)))));
                    }))))
                .With("targetSelectionGroup", Saved.Part<TargetSelectionGroup>(m.gameObject, "targetSelectionGroup", g =>
                {
                    // Every target selector's toggle joins one group, so only one enemy is
                    // targeted at a time.
                    var group = g.gameObject.AddComponent<ToggleGroup>();
                    foreach (var t in selectors)
                    {
                        t.GetComponent<Toggle>().With("m_Group", group);
                    }
                    g.With("targetSelectors", selectors);
                }))));
            Saved.Fill(ui, root, "CombatUI");
            // The combat log keeps 50 messages.
            root.GetComponentsInChildren<LogPublisher>(true)[0].With("logSize", 50);
            // Sets the depiction's pauses and roll durations, in seconds, so that actions are
            // shown at a fixed pace.
            root.GetComponentsInChildren<DepictionTextCoordinator>(true)[0].With("initialPause", 0.5f).With("openingDuration", 0.5f).With("singleRollDuration", 1f)
                .With("afterSingleRollPause", 0.5f).With("hiddenRollActionTitleDuration", 0.5f).With("phaseOutcomePause", 0.5f).With("hiddenRollPhaseOutcomePause", 0.2f).With("endOfActionPause", 0.5f);
            // The round container's animator plays its Launch state for 0.5 seconds, then calls
            // AnimationEndCall.
            Animate(root.GetComponentsInChildren<Vellezo.Cent.Combat.UI.Round.CurrentRoundContainer>(true)[0].GetComponent<Animator>(), "Launch", 0.5f, ScriptableObject.CreateInstance<AnimationEndCall>());
        }

        /// <summary>An animator controller whose state plays for length seconds when triggered (or at once when no
        /// trigger is given), then exits, calling the behaviour, back to idle.</summary>
        public static Animator Animate(Animator animator, string trigger, float length, StateMachineBehaviour behaviour)
        {
            // The Played state uses the given trigger and length. It returns to Idle and runs the
            // behaviour.
            var played = new RuntimeAnimatorController.State { name = "Played", trigger = trigger, length = length, next = "Idle", behaviours = new[] { behaviour } };
            var states = new[] { new RuntimeAnimatorController.State { name = "Idle" }, played };
            // With no trigger the states are reversed, so Played comes before Idle. With a
            // trigger, Idle stays first and Played waits to be triggered.
            return animator.With("m_Controller", new RuntimeAnimatorController().With("states", trigger == null ? states.Reverse() : states));
        }
    }
}
