using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System;
using Cent.Tests.Characters;
using Cent.Tests.Combat;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using PixelCrushers.DialogueSystem;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.AI;
using Vellezo.Cent.Combat.Database;
using Vellezo.Cent.Combat.Formation.AI.Conducts;
using Vellezo.Cent.Combat.Formation.AI.Factories;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Effects;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Decorations;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Engagement.Special.UI;
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using Vellezo.Cent.Combat.Formation.Engagement.UI;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.Lull.UI;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.Combat.Formation.Persistence;
using Vellezo.Cent.Combat.Formation.PostBattle;
using Vellezo.Cent.Combat.Formation.Throws.Effects;
using Vellezo.Cent.Combat.Formation.Throws.UI;
using Vellezo.Cent.Combat.Formation.UI.Battalions;
using Vellezo.Cent.Combat.Formation.UI.Commitments;
using Vellezo.Cent.Combat.Formation;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.Performance.PostCombat;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.Combat.UI.Effects;
using Vellezo.Cent.Combat;
using Vellezo.Cent.Common.Animation;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.DialogueSystemIntegration.Names;
using Vellezo.Cent.GlobalVars;
using Vellezo.Cent.Items.Armors.Formation;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Weapons.Formation;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Localization;

namespace Cent.Tests.Battle
{
    /// <summary>
    /// What a battle needs loaded: the player and his century (made by the surrogate makers, as the game's start
    /// does for a test), the battle's configuration in the combat database, and the battle factory with the
    /// battle scene's prefabs and the configuration assets, wired by Wire and given plain working values.
    /// </summary>
    internal class BattleScene
    {
        public BattleFactory Factory;
        public CombatDatabase Database;
        public BattleConfiguration Configuration;
        public EntityAccessor Entities;
        public Commitment Cautious, Steady, Assault;
        public Vellezo.Cent.Combat.Formation.Battle Battle;

        public static T Get<T>(object target, string field) => (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);

        /// <summary>The loaded game with its player and century, and a battle "battle" ready to launch.</summary>
        public static BattleScene Build(Action<BattleConfiguration> battle = null, bool duels = false)
        {
            // Duels are fought in the combat scene's individual combat, which the world is built on.
            CombatScene combat = duels ? CombatScene.Make() : null;
            if (!duels)
            {
                EngineHost.Reset();
            }
            var scene = new BattleScene();

            // The game's start with its player and century; the weapons tell how they serve in a formation.
            var efficacy = EngineHost.Asset<FormationEfficacy>(f => f.With("killPower", 2).With("frontDefenseMultiplier", 1f).With("noFrontDamageMultiplier", 2));
            var world = GameWorld.Make(fill: w =>
            {
                foreach (WeaponData weapon in Get<List<WeaponData>>(w.Items, "weapons"))
                {
                    weapon.With("formationValues", efficacy).With("strengthDivisor", 10).With("stanceDamageMin", 10).With("stanceDamageMax", 20);
                }
                if (duels)
                {
                    // The men and their foes have the combat scene's humanoid body, its parts to aim at.
                    foreach (object type in new object[] { Wire.Asset<CharacterInitData>().CharacterTypeFactory, Wire.Asset<NpcProductionInFormationData>().TypeFactory })
                    {
                        type.With("body", combat.Player.Body);
                    }
                }
                foreach (ArmorData armor in Get<List<ArmorData>>(w.Items, "armors"))
                {
                    armor.With("formationValues", EngineHost.Asset<FormationProtection>(p => p.With("killProtection", 1)));
                }
            });
            // The NPCs of a formation take its typical abilities, as no value generator is set.
            foreach (ScriptableObject generators in new ScriptableObject[] { Wire.Asset<AttributesGeneratorData>(), Wire.Asset<SkillsGeneratorData>() })
            {
                foreach (FieldInfo f in generators.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(ValueGeneratorData)))
                {
                    f.SetValue(generators, null);
                }
            }
            scene.Entities = world.Entities;
            if (duels)
            {
                // One player and one century: the combat scene's entity accessor gives the game's.
                combat.Entities.With("playerAccessor", world.Entities.GetPlayerAccessor()).With("centuryAccessor", world.Entities.GetCenturyAccessor());
                Wire.Use(combat.Factory);
                Wire.Use(Get<CombatType>(combat.Standalone, "combatType"));
                Wire.Use((AIInitData)Get<List<NpcSpawnData>>(combat.Standalone.SpawnerFactoryEnemies, "potentialSpawns")[0].NpcData.AiSettings);
                Wire.Asset<CombatConflictsConfiguration>(c => c.With("maxCombats", 1));
                // A skipped duel costs the man a fifth of his health, and his formation 3 for that score.
                Wire.Asset<SkippedCombatConfiguration>(c => c.With("damagePercentageMin", 20f).With("damagePercentageMax", 20f).With("damagePercentageLimit", 50f)
                    .With("damagePercentagePerPoint", 0f).With("performanceResultSettings", Wire.New<PerformanceResultConfiguration>(r => r.With("positiveConsequences",
                        new[] { new PerformanceResultConsequence().With("scoreRequirement", 10).With("formationDamageInflicted", 3) }))));
            }
            Wire.Use(EngineHost.Asset<SkillSetPlainSO>(s => s.With("shortSword", 40).With("shield", 40).With("javelin", 40).With("discipline", 40)));
            Wire.Asset<StatTierSettings>(t => t.With("tiers", new[] { new StatTier().With("description", new LocalizableText("FAIR")) }));
            Wire.Prefer<FlagControl, FlagControlToggle>();
            Wire.Distinct(typeof(Hotkey));
            Wire.Prefer<CombatType, CombatTypeNormal>();

            // The commitments a formation can choose, from cautious to assault.
            scene.Cautious = Commitment(1, "CAUTIOUS");
            scene.Steady = Commitment(2, "STEADY");
            scene.Assault = Commitment(3, "ASSAULT");
            Wire.Asset<BattleCommonSetup>(s => s.With("defaultCommitment", scene.Steady));
            // The enemy's AI keeps a steady commitment and gives no special order; only a weight above half the
            // highest is drawn.
            Wire.Asset<NormalizationConfiguration>(n => n.With("normalizeTo", 1f).With("discardThreshold", 0.5f));
            Wire.Asset<AICommitmentFactory>(f => f.With("conductAssociations", new[] { scene.Cautious, scene.Steady, scene.Assault }
                .Select(c => new CommitmentConductPair().With("commitment", c).With("conduct", Wire.New<CommitmentConduct>()))));
            EnemyPrefers(scene.Steady, scene.Steady);
            // Each special order may be given once an engagement, and costs some fatigue.
            var orders = new[] { "SHIELD_PUSH", "FURY", "EXTRA_MOMENTUM", "PIVOT" }.Select(id => Wire.New<SpecialOrderConfiguration>(o => o.With("id", id).With("usesPerEngagement", 1))).ToArray();
            Wire.Asset<ShieldPushConfiguration>(c => c.With("baseSettings", orders[0]).With("additionalFatigue", 1).With("damageBonus", 2));
            Wire.Asset<FuryConfiguration>(c => c.With("baseSettings", orders[1]).With("additionalFatigueFormation", 1).With("additionalFatigueFrontLine", 1).With("disciplineDivisorIncrement", 1));
            Wire.Asset<ExtraMomentumConfiguration>(c => c.With("baseSettings", orders[2]).With("additionalFatigueFormation", 1).With("advantageBaseDifficultyModifier", 2));
            Wire.Asset<PivotConfiguration>(c => c.With("baseSettings", orders[3]).With("fatigueCost", 2).With("formationDamage", 1).With("braveryMinimum", 30));
            SpecialOrderConductPair Conduct(SpecialOrderConfiguration order) => new SpecialOrderConductPair().With("basicSpecialOrderSettings", order).With("conduct", Wire.New<SpecialOrderConduct>());
            Wire.Asset<LullSelectableConduct>(c => c.With("toleranceCohesion", 10).With("partialWeightCohesion", 10).With("fullWeightCohesion", 10)
                .With("toleranceImpetus", 10).With("partialWeightImpetus", 5).With("fullWeightImpetus", 5));
            Wire.Asset<AISpecialOrderFactory>(f => f.With("noOrderWeight", 10).With("shieldPush", Conduct(orders[0])).With("fury", Conduct(orders[1])).With("extraMomentum", Conduct(orders[2])));
            Wire.Asset<ModifierDescriptorSet>(d => d.With("descriptors", CombatScene.Descriptors()));
            Wire.Asset<ModifierDescriptorSetComposed>(d => d.With("descriptorSets", new[] { Wire.Asset<ModifierDescriptorSet>() }));
            Wire.Asset<ClashConfiguration>(c => c.With("momentumRepetitions", 2).With("advantageRepetitions", 2).With("momentumDamage", 2).With("advantageBaseDamage", 3)
                .With("minimumCommitmentSum", 3).With("advantageBaseModifier", 5).With("momentumSuperiorityBonus", 2).With("flankedInitiativeModifier", 5)
                .With("leaderAbilitiesInitiativeDivisor", 10).With("disciplineDivisor", 4).With("combatSkillDivisor", 8).With("impactStrengthDivisor", 10)
                .With("impactConstitutionDivisor", 10).With("shieldPushStrConDivisor", 10).With("shieldPushDepthDivisor", 2));
            Wire.Asset<CohesivenessConfiguration>(c => c.With("frontBase", 10).With("frontDanger", 5).With("cohesionBase", 10).With("cohesionDisciplineMultiplier", 1)
                .With("looseMaxCohesionMultiplier", 0.5f).With("damageIncrementBelowBase", 1).With("damageIncrementBelowDanger", 2).With("clashPenaltyBelowBase", -2)
                .With("clashPenaltyBelowDanger", -4).With("frontCohesionMaxRatio", 0.5f));
            // A pressed advantage opens one or two individual conflicts: threats and kills are rolled, duels only
            // where a test allows them.
            Wire.Asset<IndividualConflictsAmountConfiguration>(c => c.With("baseInterval", new MinMaxInt(1, 2)).With("cap", 6).With("commitmentLevelHighRisk", 2)
                .With("reduction", 1).With("excessAdvantageIncrement", new MinMaxInt(1, 1)).With("imbalanceBaseIncrementMin", 1).With("dangerFrontMultiplierMin", 1)
                .With("dangerFrontMultiplierMax", 2));
            Wire.Asset<CombatConflictsConfiguration>(c => c.With("combatToConflictsRatio", 2).With("roundsDuration", 5).With("signiferToLegionariesRatio", 3)
                .With("signiferSafetyRequirement", 30).With("signiferScaredDifficulty", 10).With("signiferScaredValorLoss", 2));
            Wire.Asset<FormationKillConfiguration>(c => c.With("baseThreatDifficulty", 5).With("baseKillDifficulty", 10).With("attributesDivisor", 10)
                .With("formationDamagePerThreat", 1).With("formationDamagePerKill", 3).With("determinationDamageOfficerKo", 5));
            Wire.Asset<FightingLinesConfiguration>(l => l.With("formationLines", 2));
            // In a lull the first line rotates back at some cost; cohesion is recompacted and impetus restored by rolls.
            Wire.Asset<RotateConfiguration>(c => c.With("cohesionLossWorst", 6).With("cohesionLossMiddle", 4).With("cohesionLossBest", 2).With("minCohesionConstraint", 10)
                .With("modifierClashCapacity", 2).With("modifierFormationKill", 2));
            Wire.Asset<RecompactConfiguration>(c => c.With("primaryAbilitiesDivisor", 10).With("multiplierCharisma", 1).With("multiplierAwareness", 1).With("lowerBoundMultiplier", 1)
                .With("lowerBoundDivisor", 2).With("secondaryBoostMinimum", 30));
            Wire.Asset<EncourageConfiguration>(c => c.With("restoreDivisor", 10).With("restoreDivisorIndividual", 2).With("lowerBoundDivisor", 2).With("boostMinimumRequirement", 30)
                .With("boostDifficulty", 10));
            Wire.Asset<EngagementTimerConfiguration>(t => t.With("duration", new MinMaxInt(2, 2)).With("disengagingFromEnd", 1)
                .With("cohortEngagementDescriptions", Enum.GetValues(typeof(EngagementCohort)).Cast<EngagementCohort>()
                    .Select(c => new EngagementCohortStatus().With("engagement", c).With("description", new LocalizableText(c.ToString())))));

            // A crown for the player who reaches the goal, phalerae for a man of the century who gains valor.
            Wire.Asset<PostBattleConfiguration>(c => c.With("decorationsAvailablePlayer", Catalog("corona", 0, true)).With("decorationsAvailableTroop", Catalog("phalerae", 1, false)));
            // The enemy legion's men are somewhat weaker than the century's.
            Wire.Asset<NpcFormationInitData>(d => d.With("formationName", new LocalizableText("Cohors Hostium")).With("typicalAttributes", CharacterAssets.Attributes(35))
                .With("typicalSkills", EngineHost.Asset<SkillSetPlainSO>(s => s.With("shortSword", 30).With("shield", 30).With("javelin", 30).With("discipline", 30))));
            scene.Configuration = Wire.Asset<BattleConfiguration>(b => b.With("id", "battle").With("duration", 3).With("narrationBattleEnd", Wire.Asset<Shared.Narration>())
                .With("decorationsOverridePlayer", null).With("decorationsOverrideTroops", null));
            battle?.Invoke(scene.Configuration);
            scene.Database = Wire.Asset<CombatDatabase>(d => d.With("battles", new[] { scene.Configuration }));
            scene.Factory = Wire.Asset<BattleFactory>();
            foreach (CommitmentSelector selector in Wire.InPrefabs<CommitmentSelector>())
            {
                selector.With("commitments", new[] { scene.Cautious, scene.Steady, scene.Assault });
            }
            foreach (SpecialOrderGroup group in Wire.InPrefabs<SpecialOrderGroup>())
            {
                var controls = new[] { "controlShieldPush", "controlFury", "controlExtraMomentum" }.Select((c, i) => Get<SpecialOrderControlOnOff>(group, c).With("specialOrderBaseSettings", orders[i]));
                group.With("basicControls", controls.Cast<SpecialOrderControl>().Append(Get<SpecialOrderControlPivot>(group, "controlPivot")).ToList());
            }
            foreach (EngagementView view in Wire.InPrefabs<EngagementView>())
            {
                // The view's parts all refer to its one group of special orders.
                var group = Get<SpecialOrderGroup>(view, "specialOrders");
                foreach (MonoBehaviour part in view.GetComponentsInChildren<MonoBehaviour>(true))
                {
                    foreach (FieldInfo f in part.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(SpecialOrderGroup)))
                    {
                        f.SetValue(part, group);
                    }
                }
            }
            foreach (SpecialOrderDisplay display in Wire.InPrefabs<SpecialOrderDisplay>())
            {
                display.With("iconSettings", orders.Select(o => Wire.New<SpecialOrderIconConfiguration>(i => i.With("soBaseSettings", o))));
            }
            foreach (SpecialOrderPlayerDisplay display in Wire.InPrefabs<SpecialOrderPlayerDisplay>())
            {
                display.With("shieldPushBaseSettings", orders[0]).With("furyBaseSettings", orders[1]).With("extraMomentumBaseSettings", orders[2]).With("pivotBaseSettings", orders[3]);
            }
            foreach (RoutDepictor rout in Wire.InPrefabs<RoutDepictor>())
            {
                // The rout animation plays for a second and calls back at its end.
                CombatScene.Animate(Get<Animator>(rout, "routAnimator"), "Launch", 1, EngineHost.Asset<AnimationEndCall>());
            }
            // The effects shown are the formation's, and the hail's on the hail's screen.
            foreach (EffectsDisplay effects in Wire.InPrefabs<EffectsDisplay>())
            {
                effects.With("effectsRepository", Wire.Asset<EffectDataRepositoryFormation>());
            }
            foreach (EffectsDisplay effects in Wire.InPrefabs<OpeningHailView>().SelectMany(v => v.GetComponentsInChildren<EffectsDisplay>(true)))
            {
                effects.With("effectsRepository", Wire.Asset<EffectDataRepositoryHail>());
            }
            foreach (BisWarningContainer warning in Wire.InPrefabs<BisWarningContainer>())
            {
                warning.gameObject.SetActive(false);
            }
            foreach (LogPublisher log in Wire.InPrefabs<LogPublisher>())
            {
                log.With("logSize", 50);
            }
            EngineHost.LoadObjects(() =>
            {
                // The dialogue system's battle functions, which its Lua calls.
                new GameObject("Lua").AddComponent(typeof(NameContainer).Assembly.GetType("Vellezo.Cent.DialogueSystemIntegration.LuaExtensions.LuaBattle"))
                    .With("battleFactory", scene.Factory).With("combatDB", scene.Database).With("globalVarsWrapper", Wire.Asset<GlobalVarsWrapper>());
            });
            // The game's start keeps its objects, then the battle's scene is opened.
            foreach (GameObject kept in SceneManager.GetActiveScene().GetRootGameObjects())
            {
                UnityEngine.Object.DontDestroyOnLoad(kept);
            }
            EngineHost.RegisterScene("Battle", () => { });
            SceneManager.LoadScene("Battle");
            EngineHost.Frame();
            return scene;
        }

        private static BattleDecorationCatalog Catalog(string decoration, int valor, bool goal) => Wire.New<BattleDecorationCatalog>(c => c.With("decorations", new[]
        {
            new BattleDecorationRequirement().With("decoration", Wire.New<Decoration>(d => d.With("id", decoration))).With("valorRequirement", valor).With("isGoalRequired", goal)
        }));

        private static Commitment Commitment(int level, string name) => Wire.New<Commitment>(c => c.With("level", level).With("description", new LocalizableText(name))
            .With("frontDefenseDivisor", 1).With("advantageDamageMultiplier", 1f).With("fatigueCostFormation", 2));

        public PlayerFightingUnit Player => Get<PlayerFightingUnit>(Battle, "playerFormation");
        public EnemyFightingUnit Enemy => Get<EnemyFightingUnit>(Battle, "enemyFormation");

        /// <summary>The view of type T on screen.</summary>
        public static T View<T>() where T : Component => EngineHost.All<T>().FirstOrDefault(v => v.gameObject.activeInHierarchy);

        /// <summary>A button of the view on screen, by its field.</summary>
        public static Button Button<T>(string field) where T : Component => Get<Button>(View<T>(), field);

        /// <summary>
        /// Plays on as a player who takes what each screen offers first (continue, execute, recompact, close, done),
        /// one click a frame, until done; false if it never came.
        /// </summary>
        public static bool PlayUntil(Func<bool> done, int frames = 30000) => EngineHost.RunUntil(() =>
        {
            if (done())
            {
                return true;
            }
            Button next = new[] { "btnContinue", "btnExecute", "btnRecompact", "btnClose", "btnDelayed", "btnDone" }
                .SelectMany(n => EngineHost.All<Button>().Where(b => b.name == n && b.gameObject.activeInHierarchy && b.IsInteractable())).FirstOrDefault();
            if (next != null)
            {
                EngineHost.Click(next);
            }
            return false;
        }, frames);

        /// <summary>The enemy's AI weighs first the commitment for the first round, then the one for the others.</summary>
        public static void EnemyPrefers(Commitment firstRound, Commitment otherRounds)
        {
            foreach (CommitmentConductPair pair in Get<List<CommitmentConductPair>>(Wire.Asset<AICommitmentFactory>(), "conductAssociations"))
            {
                pair.Conduct.With("firstRoundWeight", pair.Commitment == firstRound ? 10 : 0).With("otherRoundWeight", pair.Commitment == otherRounds ? 10 : 0);
            }
        }

        /// <summary>A dialogue's Lua launching the battle.</summary>
        public void Launch(string battleId = "battle")
        {
            Lua.Run("LaunchBattle(\"" + battleId + "\")", allowExceptions: true);
            Battle = (Vellezo.Cent.Combat.Formation.Battle)Get<BattlePersistenceData>(Wire.Asset<BattlePersistenceHandler>(), "battleReaderForSave").BattleTime;
        }
    }
}
