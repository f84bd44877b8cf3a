/*
 * Builds a test camp scene in the order the game does. It makes a GameWorld, fills the camp's
 * configuration assets with small working values and gives CampPhaseInitialization its turns. It
 * then initializes the training and happening accessors and registers the prefabs for the camp,
 * training, trading and specialization views, then loads the scene objects and runs one frame.
 * Tests reset the EngineHost before each Make and then drive the scene through View, clicking
 * buttons and reading texts found by child path. Narrations, Requested and Errors record what the
 * scene did so that tests can assert on it.
 */
using System;
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using UnityEngine;
using Vellezo.Cent.Camp;
using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Happenings.Mini;
using Vellezo.Cent.Camp.Reports;
using Vellezo.Cent.Camp.Persistence.Happenings;
using Vellezo.Cent.Camp.Persistence.Training;
using Vellezo.Cent.Camp.Trading.Misc;
using Vellezo.Cent.Camp.Trading.Shop;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Training.Decline;
using Vellezo.Cent.Camp.Training.Plans;
using Vellezo.Cent.Camp.Training.Progress;
using Vellezo.Cent.Camp.Training.Reckoning;
using Vellezo.Cent.Camp.Training.Stress;
using Vellezo.Cent.Camp.Turns;
using Vellezo.Cent.Camp.UI;
using Vellezo.Cent.Camp.Training.UI;
using Vellezo.Cent.Camp.Trading.UI;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities.Privileges;
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Training;
using System.Collections.Generic;
using Cent.Tests.CharacterSuperstructure;

namespace Cent.Tests.Camp
{
    /// <summary>
    /// The camp scene as the game loads it: the game's start (entities, training and happening accessors initialized),
    /// the camp's configuration assets with plain working values, then the scene's TrainingInititializer and
    /// CampPhaseMaker. Every error the engine logs is kept in Errors.
    /// </summary>
    internal class CampScene
    {
        /// <summary>A condition asset whose answer the test sets (the Lua one lives in part 003).</summary>
        public class Condition : ConditionAbstract
        {
            /// <summary>
            /// Defaults to true, so a condition made without setting it lets its happening or mini
            /// happening occur; Happening passes its canHappen argument in here.
            /// </summary>
            public bool Satisfied = true;
            public override bool IsSatisfied() => Satisfied;
        }

        /// <summary>A consequence script (the Lua one lives in part 003) that raises the player's morale and repeats its text.</summary>
        public class Consequence : ScriptExecutorAbstract
        {
            /// <summary>
            /// Added to the player's basic morale when the script runs: zero leaves morale
            /// unchanged and a negative value lowers it.
            /// </summary>
            public int Morale;
            public string Text;
            /// <summary>
            /// Finds the player through the EntityAccessor asset and changes morale first. It then
            /// hands Text to the repeater of CampInitializationSupport, whose mainView Make sets to
            /// the camp view; this is the text the turn test later looks for on screen.
            /// </summary>
            public override void Execute()
            {
                Wire.Asset<Vellezo.Cent.CharacterSuperstructure.Entities.Accessors.EntityAccessor>().GetPlayerAccessor().GetCharacter().NonAbilityStats.Morale.BasicMorale += Morale;
                Wire.Asset<CampInitializationSupport>().MiniHappeningTextRepeater.OnTextRepeat(Text);
            }
        }

        public GameWorld World;
        public TrainingAccessor Training;
        public HappeningAccessor Happenings;
        /// <summary>
        /// Made by Assets and registered in the TurnTagContainer; a turn built with Turn(Pay)
        /// carries the pay tag.
        /// </summary>
        public TurnTag Pay, AppointBlocked;
        /// <summary>
        /// The three happening types Assets registers in the HappeningTypeContainer. A happening
        /// made with Building raises the building notice, not the happening notice, as
        /// HappeningTests checks.
        /// </summary>
        public HappeningType Narrative, Building, Foraging;
        public readonly List<string> Errors = Common.Build.LoggedErrors();
        /// <summary>
        /// Set by the SceneRequestChannel handler in Make to the name of the last scene requested;
        /// it stays null until a request is made.
        /// </summary>
        public string Requested;

        /// <summary>
        /// Single throws unless exactly one CampView exists, so this works only after Make has
        /// loaded the scene.
        /// </summary>
        public CampView View => EngineHost.All<CampView>().Single();
        /// <summary>
        /// Both managers are reached through the training accessor, so they are valid only after
        /// Make has initialized it.
        /// </summary>
        public PlayerTrainingManager Player => Training.GetPlayerAccessor().GetManager();
        public TroopTrainingManager Troop => Training.GetTroopAccessor().GetManager();

        /// <summary>
        /// For example, Level(3, 2) is intensity level 3 with cost 2, described as "L3"; the
        /// description exists only so each level shows a distinct text.
        /// </summary>
        public static Intensity Level(int level, int cost = 0) => Wire.New<Intensity>(i => i.With("level", level).With("cost", cost).With("description", new LocalizableText("L" + level)));

        /// <summary>A progress table: xp by intensity (or workload) level.</summary>
        public static TrainingProgress Progress(params (int level, int xp)[] rows) => Wire.New<TrainingProgress>(p => p.With("progressByIntensity",
            rows.Select(r => new IntensityProgress().With("intensity", Level(r.level)).With("xp", r.xp))));

        /// <summary>
        /// Makes a fresh ScriptableObject and writes id into the serialized field named by field;
        /// for example, Named&lt;TurnTag&gt;("pay", "tagId") is the pay tag.
        /// </summary>
        private static T Named<T>(string id, string field) where T : ScriptableObject => Wire.New<T>(a => a.With(field, id));

        /// <summary>A happening of the given type with a counting narration (kept in Narrations by id).</summary>
        public Happening Happening(string id, HappeningType type, bool canHappen = true) => Wire.New<Happening>(h => h.With("happeningId", id).With("happeningType", type)
            .With("condition", Wire.New<Condition>(c => c.Satisfied = canHappen)).With("narration", Narrations[id] = Wire.New<Narration>()));

        /// <summary>
        /// Filled by Happening as a side effect. Reusing an id overwrites the entry, so only the
        /// narration of the latest happening with that id can be counted.
        /// </summary>
        public readonly System.Collections.Generic.Dictionary<string, Narration> Narrations = new System.Collections.Generic.Dictionary<string, Narration>();

        /// <summary>Builds the world, the assets (turns: the camp's turns, else three with pay on the first; configure: more values),
        /// the training (new, or loaded from training as a loaded game has it, with its happenings) and loads the scene.</summary>
        public static CampScene Make(Func<CampScene, CampTurn[]> turns = null, Action<CampScene> configure = null, SavedTraining training = null, SavedHappening happenings = null)
        {
            // The scene object exists before anything else because the turns and configure
            // callbacks receive it and read its tags and happening types.
            var s = new CampScene();
            s.World = GameWorld.Make();
            // Must come before the turns callback: Turn(s.Pay) and the callbacks' happenings use
            // the tags and types set here, which would otherwise still be null.
            s.Assets();
            // A turns callback that returns null also falls back to the default three turns, since
            // the null-coalescing operator covers both cases.
            var phase = Wire.Asset<CampPhaseInitialization>(p => p.With("partTitle", "Winter camp")
                .With("turns", turns?.Invoke(s) ?? new[] { s.Turn(s.Pay), s.Turn(), s.Turn() }));
            // Records every scene the camp asks to open, so a test can check which scene was
            // requested.
            Wire.Asset<SceneRequestChannel>().SceneOpeningRequested += (o, e) => s.Requested = e.SceneName;
            phase.With("interlude", Scene.Changer("Interlude"));
            // Runs after every default value is set, so its changes override them. It runs before
            // the accessors are initialized and the scene objects are loaded.
            configure?.Invoke(s);

            // What the game's start does (GameInitializer.InitAccessors).
            s.Training = Wire.Asset<TrainingAccessor>();
            // Initialize runs before any saved happenings are loaded, so LoadData works on an
            // already initialized accessor.
            s.Training.Initialize();
            s.Happenings = Wire.Asset<HappeningAccessor>();
            s.Happenings.Initialize();
            // Without saved happenings, the accessor keeps the state its initialization gave it,
            // as in a new game.
            if (happenings != null)
            {
                Wire.Asset<HappeningPersistenceHandler>().LoadData(happenings);
            }
            Scene.Input();

            Scene.Concretes();
            var view = Wire.Prefab<CampView>();
            view.transform.Find("gameContextDetector").gameObject.AddComponent<Context>();
            // A log size of 100 entries on the turn transition's log publisher.
            view.transform.Find("turnTransitionPublisher/logPublisher").GetComponent<LogPublisher>().With("logSize", 100);
            var trainingView = Wire.Prefab<TrainingMainView>();
            // The training view's player and troop tabs are replaced by their own prefabs through
            // Tab.
            Tab(trainingView, "playerTab", Wire.Prefab<TrainingSelectionViewPlayer>());
            Tab(trainingView, "troopTab", Wire.Prefab<TrainingSelectionViewTroop>());
            Scene.Group(trainingView.transform.Find("tabber"), "tglPlayer", "tglTroop");
            Scene.Group(Wire.Prefab<TradingView>().transform.Find("tabSelector"), "tglShop", "tglMisc");
            // The specialization display's toggle group gets one toggle per specialization before
            // any view uses it.
            SpecializationToggles(Wire.Prefab<PersonSpecializationDisplay>().transform.Find("specializationSelector").GetComponent<SpecializationToggleGroup>());
            // Registers the camp view as mainView on the support asset that Consequence also uses
            // to repeat its text.
            Wire.Asset<CampInitializationSupport>(a => a.With("mainView", view));
            // A new game's training is made by the scene's TrainingInititializer; a loaded game's by the training's persistence.
            if (training == null)
            {
                EngineHost.LoadObjects(() => Wire.SceneObject<TrainingInititializer>());
            }
            else
            {
                Wire.Asset<TrainingPersistenceHandler>().LoadData(training);
            }
            // The CampPhaseMaker loads only after the training exists, whether the
            // TrainingInititializer made it or it was loaded from the saved data.
            EngineHost.LoadObjects(() => Wire.SceneObject<CampPhaseMaker>());
            // One frame lets the loaded objects start before the test reads or clicks the view.
            EngineHost.Frame();
            return s;
        }

        /// <summary>Sets a tab of a prefab to its own prefab (Wire made it a child).</summary>
        private static void Tab(Component owner, string field, Component tab)
        {
            // The child whose name matches the field is the placeholder Wire created.
            var child = owner.transform.Find(field);
            // DestroyImmediate removes the placeholder at once rather than at the end of the
            // frame, so it does not linger next to the tab prefab.
            UnityEngine.Object.DestroyImmediate(child.gameObject);
            // The field then points at the given tab component instead.
            owner.With(field, tab);
        }

        /// <summary>One toggle per specialization in the row prefab's group, which may have none on.</summary>
        private static void SpecializationToggles(SpecializationToggleGroup group)
        {
            var toggleGroup = group.transform.Find("tgpSpecializations").GetComponent<UnityEngine.UI.ToggleGroup>();
            // Lets every toggle in the group be off at once.
            toggleGroup.allowSwitchOff = true;
            var settings = Wire.Asset<SpecializationConfiguration>();
            // The seven specializations in a fixed order; specializationsAvailable keeps this
            // order.
            var toggles = new[] { settings.Sword, settings.Shield, settings.Javelin, settings.Strength, settings.Constitution, settings.Quickness, settings.Coordination }
                .Select(p => EngineHost.Prefab(() =>
                {
                    // Each toggle object is named by its specialization id and tied to that
                    // specialization.
                    var toggle = Wire.SceneObject<SpecializationToggle>(p.SpecializationId).With("associatedSpecialization", p);
                    // With worldPositionStays false, the toggle keeps its local transform under
                    // the group rather than its world position.
                    toggle.transform.SetParent(group.transform, false);
                    // Sets the serialized m_Group field directly, which makes the inner Toggle a
                    // member of the shared ToggleGroup.
                    toggle.transform.Find("tglSpecialization").GetComponent<UnityEngine.UI.Toggle>().With("m_Group", toggleGroup);
                    return toggle.gameObject;
                }).GetComponent<SpecializationToggle>());
            group.With("specializationsAvailable", toggles.ToList());
        }

        /// <summary>Clicks the button at path under root.</summary>
        public static void Click(Component root, string path) => EngineHost.Click(root.transform.Find(path).GetComponent<UnityEngine.UI.Button>());

        /// <summary>Opens the training screen on the player's tab.</summary>
        public TrainingMainView OpenTraining()
        {
            // Single after the click means exactly one training view must be open, or the call
            // throws.
            Click(View, "openerTraining/btnOpener");
            return EngineHost.All<TrainingMainView>().Single();
        }

        /// <summary>Raises (or lowers) a training of the open tab by steps.</summary>
        public static void Regulate(TrainingSelectionView tab, string regulator, int steps)
        {
            // Clicks Math.Abs(steps) times, with the sign choosing the button: -2 clicks
            // btnDecrease twice, and 0 clicks nothing.
            for (int i = 0; i < Math.Abs(steps); i++)
            {
                Click(tab, regulator + "/adjustement/" + (steps > 0 ? "btnIncrease" : "btnDecrease"));
            }
        }

        /// <summary>
        /// With no tags, the turn is a plain turn, as in the default second and third turns.
        /// </summary>
        public CampTurn Turn(params TurnTag[] tags) => new CampTurn().With("tags", tags);

        /// <summary>Training plans of intensities 0-3 and six slots (four mandatory, one optional, one extra) each.</summary>
        public static void Plans()
        {
            // Four intensities with levels 0 to 3 and costs 0, 1, 1 and 2.
            Wire.Asset<IntensityConfiguration>(c => c.With("intensities", new[] { Level(0), Level(1, 1), Level(2, 1), Level(3, 2) }));
            var slots = Wire.New<TrainingSlotsConfiguration>(c => c.With("total", 6).With("optional", 1).With("extra", 1));
            // The leader and the troop share the same slot configuration object.
            Wire.Asset<TrainingPlanFactory>(f => f.With("slotsLeader", slots).With("slotsTroop", slots));
        }

        /// <summary>Plain working values for the camp's configuration assets.</summary>
        private void Assets()
        {
            Pay = Named<TurnTag>("pay", "tagId");
            AppointBlocked = Named<TurnTag>("appointBlocked", "tagId");
            Wire.Asset<TurnTagContainer>(c => c.With("pay", Pay).With("appointBlocked", AppointBlocked));
            Narrative = Named<HappeningType>("narrative", "typeId");
            Building = Named<HappeningType>("building", "typeId");
            Foraging = Named<HappeningType>("foraging", "typeId");
            Wire.Asset<HappeningTypeContainer>(c => c.With("narrative", Narrative).With("building", Building).With("foraging", Foraging));
            // Both happening configurations use the same beforeRepeat value of 1.
            Wire.Asset<HappeningConfiguration>(c => c.With("beforeRepeat", 1));
            Wire.Asset<MiniHappeningConfiguration>(c => c.With("beforeRepeat", 1));
            Wire.Asset<MiniHappeningSets>(m => m.With("deterministic", Wire.New<MiniHappeningSet>()).With("random", Wire.New<MiniHappeningSet>()));
            Wire.Asset<TraitInfluenceConfiguration>(c => c.With("traitDampenerDivisor", 10));
            Wire.Asset<PayReportInterpreter>(p => p.With("payMessage", new LocalizableText("PAR1 is paid PAR2")));
            Wire.Asset<TextIndenter>(c => c.With("indentTag", "<indent=#%>").With("indentPlaceholder", "#"));
            Wire.Asset<CenturySizeWarning>(w => w.With("warningThresholds", new[] { 40 }).With("dangerThreshold", 20));

            Plans();
            // Each skill gains 10 xp per intensity level, so training at intensity 2 gives the 20
            // xp the turn test expects for the troop.
            var skill = Progress((0, 0), (1, 10), (2, 20), (3, 30));
            // Workload rows start at level -1: -1 gives 0 xp, 0 gives 2 and 1 gives 4. The same
            // array is used for both workload tables.
            var workload = new[] { (-1, 0), (0, 2), (1, 4) };
            Wire.Asset<TrainingFactory>(f => f.With("swordProgress", skill).With("shieldProgress", skill).With("javelinProgress", skill)
                .With("strengthProgress", skill).With("constitutionProgress", skill).With("quicknessProgress", skill).With("coordinationProgress", skill)
                .With("physicalEnduranceProgress", Progress((0, 0), (1, 1), (2, 2), (3, 3)))
                .With("workloadEnduranceProgress", Progress(workload)).With("workloadDisciplineProgress", Progress(workload))
                .With("dutiesDisciplineProgress", Progress((0, 0), (1, 2), (2, 4), (3, 6))).With("dutiesEngineeringProgress", skill)
                .With("drillDisciplineProgress", skill).With("drillEnduranceProgress", Progress((0, 0), (1, 5), (2, 10), (3, 15))));
            // The decay of -2 is the -2 the turn test reads for nurturing and duties after one
            // turn at intensity 0.
            Wire.Asset<ChoreProgress>(c => c.With("decay", -2).With("step", 5));
            Wire.Asset<ChoreDecayDamperConfiguration>(c => c.With("statsDivisor", 100));
            Wire.Asset<ChoresConfiguration>(c => c.With("range", new MinMaxInt(-100, 100)));
            Wire.Asset<ArtilleryProgress>(a => a.With("activeProgress", 2).With("activePerDrillBonus", 3));
            Wire.Asset<ArtilleryPenaltyConfiguration>(a => a.With("maxDrillPenalty", 0.5f));
            Wire.Asset<LeaderDrillPenaltyConfiguration>(a => a.With("penaltyPerExtraSlot", 0.2f).With("reductionByIntSpan", 10));
            Wire.Asset<EducationProgress>(e => e.With("mentalProgress", 10).With("humanitasProgress", 4).With("fullScheduleDivisor", 2)
                .With("noEducationHumanitas", 5).With("noEducationTurns", 2));
            Wire.Asset<EducationConfiguration>(e => e.With("improvementReqBasic", 30).With("improvementReqStep", 10));
            Wire.Asset<HardshipProgress>(h => h.With("troopOpinionProgress", 6).With("disciplineProgress", 3).With("enduranceProgress", 2));
            // Tuple fields are, in order, workload, morale, stress and troop opinion. For example,
            // the workload 1 tier gives morale -2, stress 6 and troop opinion -1.
            Wire.Asset<StressConfiguration>(c => c.With("stressTiers", new[] { (-1, 2, -3, 1), (0, 0, 0, 0), (1, -2, 6, -1) }
                    .Select(t => new StressTier().With("workload", t.Item1).With("morale", t.Item2).With("stress", t.Item3).With("troopOpinion", t.Item4)))
                .With("stressPenaltyThreshold", 60).With("trainingEfficiencyReduction", new MinMaxInt(10, 50)).With("stressReductionByIntSpan", 10)
                .With("meleeHigh", 2).With("meleeHighest", 3).With("stressMeleeHigh", 1).With("stressMeleeHighest", 2));
            Wire.Asset<NurturingCoefficientConfiguration>(c => c.With("negativeStep", 10).With("positiveStep", 10).With("positiveBonus", 0.1f).With("negativePenalty", 0.1f));
            Wire.Asset<SpecializationConfiguration>(c =>
            {
                c.With("specializationMultiplier", 1.5f).With("nonSpecializationMultiplier", 0.5f).With("ignoreIntensity", 3);
                foreach (var id in new[] { "Sword", "Shield", "Javelin", "Strength", "Constitution", "Quickness", "Coordination" })
                {
                    c.With("specialization" + id, Wire.New<Specialization>(p => p.With("specializationId", id.ToLowerInvariant()).With("specializationName", new LocalizableText(id))));
                }
            });
            // The privilege is granted to the player's current rank, so its administration bonus
            // of 1 is what brings administration to -1 after the -2 decay in the turn test.
            Wire.Asset<RankPrivilegeSet>(p => p.With("privileges", new[] { new RankPrivilege().With("ranks", new[] { World.Player.GetRank() })
                .With("administrationBonus", 1).With("stressReduction", 2).With("maxSlaves", 2) }));
            Wire.Asset<ImprovementProgressionConfiguration>(c => c.With("progressionNormal", 1).With("progressionFast", 2).With("nurturingForFast", 20));
            // The first tier keeps its default values; the second starts at a distance of 5, with
            // a basic decline of 1 and a step of 1. Attributes and skills share this table.
            var decline = Wire.New<DeclineTable>(t => t.With("tiers", new[] { new AbilityDeclineTier(), new AbilityDeclineTier().With("minDistance", 5).With("basicDecline", 1).With("step", 1) }));
            Wire.Asset<AbilitiesDeclinerFactory>(f => f.With("attributesDeclineTable", decline).With("skillsDeclineTable", decline));
            Wire.Asset<ActivitiesReckoningConfiguration>(c => c.With("scoreDivisorPositive", 10).With("scoreDivisorNegative", 5));

            // Trading: a javelin and a shield of the game's items in the shop
            Wire.Asset<ShopCatalogFactory>(f => f.With("itemsTable", Wire.New<ShoppableItemsTable>(t => t
                .With("weapons", new[] { new ShoppableWeapon().With("rankStatusRange", new MinMaxInt(0, 5)).With("weaponData", World.Items.GetWeapon("pilum")) })
                .With("shields", new[] { new ShoppableShield().With("rankStatusRange", new MinMaxInt(3, 5)).With("shieldData", World.Items.GetShield("scutum")) }))));
            // A sell multiplier of 0.5 is why the trading test expects the sell price to be below
            // the buy price.
            Wire.Asset<SellPriceConfiguration>(c => c.With("sellMultiplier", 0.5f));
            Wire.Asset<AttributePriceConfiguration>(c => c.With("charismaFactor", 0.01f));
            // The base prices behind the misc trading test's shown prices: slave 50, luxury 10,
            // art 30, player fun 5 and troop fun up to 80. The test reads them as 55, 11, 33, 5
            // and 88.
            Wire.Asset<TradingMiscPriceSet>(p => p.With("slave", 50).With("slaveReselling", 20).With("luxury", 10).With("art", 30).With("funPlayer", 5)
                .With("funTroopPriceMin", 20).With("funTroopPriceMax", 80).With("troopsForPriceMin", 20).With("troopsForPriceMax", 80));
            // The luxury morale of 5, the art humanitas multiplier of 2, the first player fun
            // morale of 6 and the troop fun opinion of 7 are the effects the misc trading test
            // checks.
            Wire.Asset<TradingMiscConfiguration>(c => c.With("slaveFreeHumanitas", 8).With("luxuryMorale", 5).With("luxuryDiscipline", -3).With("artHumanitasMultiplier", 2)
                .With("funPlayerMoraleFirst", 6).With("funPlayerMoraleFurther", 3).With("funNonExcessiveUses", 1).With("funPerExcessDiscipline", -2)
                .With("funPerExcessIntegrity", -1).With("funTroopMorale", 4).With("funTroopOpinion", 7));
        }

        /// <summary>The child of the camp view at path (names of the serialized fields that hold them).</summary>
        public T Find<T>(string path) where T : Component => View.transform.Find(path).GetComponent<T>();
    }
}
