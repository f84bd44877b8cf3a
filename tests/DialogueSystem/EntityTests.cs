/*
 * Checks the Lua functions that a dialogue scene registers against a world built by
 * GameWorld.Make. Queries read the player, the century and its people, and some of them change the
 * lead stored in the main-characters storage. Immediate changes alter stats at once and append
 * notices to the spoken line. Deferred "Nd" changes only report their notice through a text
 * repeater and wait in the training buffers until they are flushed. The last test opens the
 * in-dialogue stats panel and switches it between the player, the century and one legionary. Each
 * test resets the engine host first, then wires assets and components by field name before the
 * scene loads or the panel is enabled.
 */
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using PixelCrushers.DialogueSystem;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Messages;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.CharacterSuperstructure.Creation.Surrogate;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities;
using Vellezo.Cent.Characters.UI;
using Vellezo.Cent.Characters.UI.NonAbilities;
using Vellezo.Cent.DialogueSystemIntegration.StatsDisplay.UI;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.DialogueSystemIntegration.Alterations;
using Vellezo.Cent.DialogueSystemIntegration.Checks;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions;
using Vellezo.Cent.DialogueSystemIntegration.Management;
using Vellezo.Cent.DialogueSystemIntegration.Storage;
using Xunit;
using static Cent.Tests.DialogueSystem.DialogueScene;
using Scene = Cent.Tests.CharacterSuperstructure.Scene;

namespace Cent.Tests.DialogueSystem
{
    /// <summary>Lua functions reading and changing the game's entities.</summary>
    public class EntityTests
    {
        /// <summary>
        /// Scene lines and the notices joined to them end in the environment's newline, so expected
        /// texts are built with it.
        /// </summary>
        private static readonly string NL = System.Environment.NewLine;

        /// <summary>The notice composer: a change of a named entity reads "NAME: change".</summary>
        private static AlterationOutputComposer Notices() => EngineHost.Asset<AlterationOutputComposer>(c => c
            .With("alterationComposer", Wire.Asset<GenericAlterationComposer>(g => g.With("alterationTemplateSimple", Text("alt.simple"))
                .With("alterationTemplateXp", Text("alt.xp")).With("nonAbilityNames", EngineHost.Asset<NonAbilityNameTable>(n => n.With("moraleName", Text("Morale"))))))
            .With("entityAlterationTemplate", Text("alt.entity")).With("moneyGain", Text("money.gain")).With("troopsLoss", Text("troops.loss"))
            .With("centuryAndPeople", Text("people")).With("centuryAndPeopleInferior", Text("people.inferior")).With("noticeColor", Color(default)).With("colorant", Plain()));

        /// <summary>
        /// Pairs of key and text for the notice templates and names. The entity template wraps the
        /// simple one, which the second test expects to read as "NAME: Morale +5".
        /// </summary>
        private static readonly (string, string)[] noticeTexts =
        {
            ("alt.simple", "[{NAME}] [{VAL}]"), ("alt.xp", "[{NAME}] [{VAL}] xp"), ("alt.entity", "[{NAME}]: [{PAR1}]"), ("Morale", "Morale"),
            ("money.gain", "[{VAL}] denarii gained"), ("troops.loss", "[{VAL}] men lost"), ("people", "and each of his men"), ("people.inferior", "and his men below him"),
            ("Prima", "Prima"), ("Marcus", "Marcus"), ("Petronius", "Petronius"),
        };

        [Fact]
        public void LuaQueriesAreAnsweredFromThePlayerTheCenturyAndItsPeople()
        {
            EngineHost.Reset();
            // One notable individual is added, so NotableCount() returns 1 and IdNotable(0) has
            // someone to resolve.
            var w = GameWorld.Make(fill: g => g.CenturyData.With("notableIndividualsData", new[] { Wire.New<LegionarySurrogateData>() }));
            // The "centurion" key maps to "Centurio", which is what RankName() and the rank tag
            // are expected to show.
            Texts(("Marcus", "Marcus"), ("Petronius", "Petronius"), ("Cohors I", "Cohors I"), ("centurion", "Centurio"), ("Valor", "Valor"), ("or", "or"));
            var storage = Storage(w.Entities);
            var abilities = EngineHost.Asset<AbilityRetriever>();
            // Entry 0 links to entry 1. Entry 1 runs GetOptio() and builds its text from a multi
            // tag joined by "&&" and a conditional tag on the lead's name.
            var database = Database("Muster", Entry(0, Npc, "", links: 1),
                Entry(1, Npc, "[lua(TagMulti(ValorName() .. \"&&\" .. RankTitle()))] [lua(TagConditional(LeadName(), IsCohortSeventh()))]", script: "GetOptio()"));
            var scene = Load(database, s =>
            {
                // The query components share one entity accessor, one storage and one ability
                // retriever, so a lead chosen by one is seen by the others.
                Add<LuaStatsQuery>(("mainCharactersStorage", storage), ("entityAccessor", w.Entities), ("abilityRetriever", abilities));
                // This component is added by its type name as a string rather than by a generic
                // type argument.
                Add("LuaExtensions.LuaCharacterSelector", ("entityAccessor", w.Entities), ("mainCharactersStorage", storage), ("abilityRetriever", abilities));
                Add<LuaAffiliationQuery>(("entityAccessor", w.Entities), ("nameCohortSeventh", Text("Cohors VII")), ("nameCohortEighth", Text("Cohors VIII")), ("nameCohortNinth", Text("Cohors IX")));
                Add<LuaRankQuery>(("entityAccessor", w.Entities));
                // Tags open with "{" and close with "}". Text that fails its condition is enclosed
                // in "x", and the "&&" separator is replaced by the text for "or".
                Add<LuaTag>(("traitNames", EngineHost.Asset<TraitNameTable>(t => t.With("valorName", Text("Valor")))), ("rank", Text("centurion")),
                    ("tagOpening", "{"), ("tagClosing", "}"), ("failedTextEncloser", "x"), ("multiSeparatorReplacement", Text("or")),
                    ("failedColor", Color(default)), ("textColorant", Plain()));
            });
            var player = w.Player.GetCharacter();
            var people = w.Century.GetCenturyPeople();

            Assert.Equal(player.EffectiveAttributes.Strength, Lua.Run("return GetAbility(\"STR\")").AsInt);
            // The default world's century is expected to number 80 men.
            Assert.Equal((w.Player.GetInventory().Money.Cash, 80), (Lua.Run("return GetMoney()").AsInt, Lua.Run("return GetCenturySize()").AsInt));
            Assert.True(Lua.Run("return HasOptio() and HasSignifer() and HasTesserarius() and NotableCount() == 1").AsBool);
            // CohortNameLower returns the cohort name "Cohors I" in lower case.
            Assert.Equal(("Centurio", "cohors i"), (Lua.Run("return RankName()").AsString, Lua.Run("return CohortNameLower()").AsString));

            DialogueManager.StartConversation("Muster");
            // Starting the conversation ran the entry script GetOptio(), so the optio is now the
            // stored lead.
            Assert.Same(people.Optio.Legionary.ContainedCharacter, storage.Lead);
            // The multi tag renders as "{Valor or Centurio}". The cohort is not the seventh, so
            // the conditional tag shows the failed form around the lead's name.
            Assert.Equal("{Valor or Centurio} {x " + Lua.Run("return LeadName()").AsString + " x}" + NL, scene.Lines.Single());
            Assert.Equal("Marcus Petronius", Lua.Run("return LeadNameFull()").AsString);

            // IdNotable(0) yields the first notable's id, and GetPersonById makes that notable the
            // lead.
            Lua.Run("GetPersonById(IdNotable(0))");
            Assert.Same(people.OrderedNotableIndividuals.Single().ContainedCharacter, storage.Lead);
            // GetPlayer sets the lead back to the player.
            Lua.Run("GetPlayer()");
            Assert.Same(player, storage.Lead);
        }

        [Fact]
        public void LuaChangesReachThePlayerAndTheCenturyWithNoticesAndDeferredOnesWaitInTheTurnBuffers()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            Camp.CampScene.Plans();
            // The training accessor is initialised and given a new training. Its buffers later
            // hold the deferred changes, and TrDrillTurns reads from it.
            var training = Wire.Asset<TrainingAccessor>();
            training.Initialize();
            training.CreateNewTraining();
            // The short century name "Prima" is the name the century's notices carry.
            Wire.Asset<CenturyName>(n => n.With("nameShort", Text("Prima")));
            Texts(noticeTexts);
            var storage = Storage(w.Entities);
            // Deferred changes do not speak a line, so the last text they repeat is captured here.
            var repeater = EngineHost.Asset<TextRepeater>();
            string repeated = null;
            repeater.TextRepeating += (s, text) => repeated = text;
            var database = Database("Pay day", Entry(0, Npc, "", links: 1),
                Entry(1, Npc, "The men are paid.", script: "Morale(5); MoraleCentury(-3); Money(25); KoTroops(2); FatigueCenturyOnly(10)"));
            var scene = Load(database, s =>
            {
                // Immediate notices go to the scene's notice buffer, which is appended to the
                // spoken line.
                Add<LuaEntities>(("entityLayer", w.Entities), ("mainCharactersStorage", storage), ("outputComposer", Notices()), ("noticeBuffer", s.Notices),
                    ("eqSuspensionTracker", Wire.Asset<EqSuspensionTracker>()), ("koHandler", Add<InDialogueKoHandler>()),
                    ("mainCharactersClearer", Add<DelayedMainCharactersClearer>(("mainCharactersStorage", storage))));
                // The grieving settings fix the base morale loss at 10, set 4 casualties and 40
                // remaining men as the doubling points, and give a person-loss coefficient of
                // exactly 1.
                Add<LuaNonDialogueChanges>(("trainingAccessor", training), ("entityAccessor", w.Entities), ("outputComposer", Notices()),
                    ("outputRepeater", repeater), ("grievingSettings", EngineHost.Asset<GrievingConfiguration>(g => g.With("baseMoraleLoss", 10)
                        .With("casualtiesToDouble", 4).With("remainingMenToDouble", 40).With("personLossCoefficients", new MinMaxFloat(1, 1)))));
                Add<LuaTrainingQuery>(("trainingAccessor", training), ("historyTurns", 3));
            });
            var player = w.Player.GetCharacter();
            var unit = w.Century.GetUnit();
            var optio = w.Century.GetCenturyPeople().Optio.Legionary.ContainedCharacter;
            // Stats are captured before the conversation, so the asserts can compare by
            // difference.
            int playerMorale = player.NonAbilityStats.Morale.BasicMorale, unitMorale = unit.Morale.BasicMorale, optioMorale = optio.NonAbilityStats.Morale.BasicMorale;
            int cash = w.Player.GetInventory().Money.Cash, unitFatigue = unit.Fatigue.CurrentFatigue, optioFatigue = optio.NonAbilityStats.Fatigue.CurrentFatigue;

            DialogueManager.StartConversation("Pay day");
            Assert.Equal((playerMorale + 5, unitMorale - 3, optioMorale - 3), (player.NonAbilityStats.Morale.BasicMorale, unit.Morale.BasicMorale, optio.NonAbilityStats.Morale.BasicMorale));
            Assert.Equal(cash + 25, w.Player.GetInventory().Money.Cash);
            // The optio's fatigue is unchanged because FatigueCenturyOnly does not reach the
            // people.
            Assert.Equal((unitFatigue + 10, optioFatigue), (unit.Fatigue.CurrentFatigue, optio.NonAbilityStats.Fatigue.CurrentFatigue));
            // After a blank line, each notice takes one line. The century's change is followed by
            // the line naming its men, and fatigue adds no notice.
            Assert.Equal("The men are paid." + NL + NL + string.Join(NL, w.Player.GetSimplifiedName() + ": Morale +5", "Prima: Morale -3", "and each of his men",
                "25 denarii gained", "2 men lost") + NL, scene.Lines.Single());

            int before = player.NonAbilityStats.Morale.BasicMorale;
            // The training is new, so no drill turns are recorded yet.
            Assert.Equal(0, Lua.Run("return TrDrillTurns()").AsInt);
            Lua.Run("NdMorale(4)");
            // NdMorale only reports its notice; morale stays put until the buffers are flushed.
            Assert.Equal(before, player.NonAbilityStats.Morale.BasicMorale);
            Assert.Equal(w.Player.GetSimplifiedName() + ": Morale +4", repeated);
            training.GetBuffersAccessor().GetBuffers().FlushAll();
            Assert.Equal(before + 4, player.NonAbilityStats.Morale.BasicMorale);
            Lua.Run("NdBaseIncrCharismaCentury(false)");
            // The first notice is kept before the second call overwrites the captured text. The
            // flag picks the wording for all the men or only the men below him.
            string allMen = repeated;
            Lua.Run("NdBaseIncrCharismaCentury(true)");
            Assert.Equal(("and each of his men", "and his men below him"), (allMen, repeated));

            // The two men lost are grieved once; with no one left to grieve there is no further loss.
            w.Entities.GetCenturyAccessor().GetSize().ApplyEnqueuedKo();
            // The two losses enqueued by KoTroops(2) have just been applied, so grieving now has
            // casualties to count.
            int unitBefore = unit.Morale.BasicMorale;
            Lua.Run("NdGrieving()");
            training.GetBuffersAccessor().GetBuffers().FlushAll();
            int grieved = unit.Morale.BasicMorale;
            Lua.Run("NdGrieving()");
            training.GetBuffersAccessor().GetBuffers().FlushAll();
            // The test expects one drop of 15 from these settings. A second grieving after the
            // flush leaves morale at that value.
            Assert.Equal((unitBefore - 15, unitBefore - 15), (grieved, unit.Morale.BasicMorale));
        }

        [Fact]
        public void TheInDialogueStatsPanelShowsThePlayerTheCenturyAndAPerson()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            // Improvement-rate settings for principales are set before the panel is made.
            Wire.Asset<PrincipalisImprovementRate>(r => r.With("progressionForImprovement", 10).With("maxProgression", 50));
            Scene.Input();
            // Set when the health display's canvas group is added, so its alpha can show whether
            // health is visible.
            CanvasGroup health = null;
            // The panel as its prefab saves it, opened once its objects are awake.
            var panel = Scene.Make<InDialogueStatsMain>(m =>
            {
                // The player and century tabs are put into one toggle group.
                Scene.Group(Scene.Get<EntitySelectionTab>(m), "tglPlayer", "tglCentury");
                // The legionaries share the player's and the century's group, the first one made on.
                Scene.Get<LegionarySelectionTab>(m).With("tgpLegionaries", Scene.Find<ToggleGroup>(m, "group")).With("setFirstToggleOn", true);
                foreach (var group in m.GetComponentsInChildren<ToggleGroup>(true))
                {
                    // Every toggle group under the panel may have all of its toggles off.
                    group.allowSwitchOff = true;
                }
                Scene.Get<InDialogueStatsView>(m).With("cgHealthDisplay", health = Scene.Get<HealthDisplay>(m).gameObject.AddComponent<CanvasGroup>());
                // Kept disabled while it is wired, so enabling it afterwards runs its opening with
                // all fields set.
                m.enabled = false;
            });
            panel.enabled = true;
            // Reads the text of the n-th object with the given name under the panel.
            string Shown(string name, int n = 0) => Scene.Find<TMP_Text>(panel, name, n).text;
            var player = w.Player.GetCharacter();
            var person = w.Century.GetCenturyPeople().Signifer.Legionary;

            // The panel opens on the player, showing his strength and current health.
            Assert.Equal((player.EffectiveAttributes.Strength.ToString(), player.NonAbilityStats.Health.CurrentHealth.ToString()), (Shown("txtStrength"), Shown("txtCurrentValue", 1)));
            Assert.Equal(1f, health.alpha);

            EngineHost.Toggle(Scene.Find<Toggle>(panel, "tglCentury"), true);
            Assert.Equal((w.Century.GetUnit().EffectiveAttributes.Strength.ToString(), w.Century.GetCenturySpecificSkills().Artillery.ToString()), (Shown("txtStrength"), Shown("txtArtilleryValue")));
            // The century has no health display, so the group is hidden.
            Assert.Equal(0f, health.alpha);

            // The signifer loses 15 health before being chosen, so the value shown must be his
            // reduced health.
            person.ContainedCharacter.NonAbilityStats.Health.LoseHealth(15, null);
            var toggles = panel.GetComponentsInChildren<CharacterToggle>().ToList();
            // His toggle is found by the name on its label.
            EngineHost.Toggle(toggles.Single(t => t.GetComponentInChildren<TMP_Text>().text == person.ContainedCharacter.Name).GetComponentInChildren<Toggle>(), true);
            Assert.Equal(person.ContainedCharacter.NonAbilityStats.Health.CurrentHealth.ToString(), Shown("txtCurrentValue", 1));
            Assert.Equal(1f, health.alpha);

            // His constitution rises while he is shown: 41 makes his maximum 82, with the 2 gained.
            person.TrainablePerson.Attributes.LevelableConstitution.IncreaseBase();
            // 67 is the new maximum of 82 less the 15 lost, and the slider follows both values.
            var slider = Scene.Find<Slider>(panel, "sldHealth");
            Assert.Equal(("67", "82", 67f, 82f), (Shown("txtCurrentValue", 1), Shown("txtMaxValue", 1), slider.value, slider.maxValue));

            // A transfer while he is shown rebuilds the legionaries and goes back to the player.
            w.Entities.GetCenturyAccessor().Broadcaster.OnCenturyTransfer();
            // After the transfer, the player tab is on again and the player's health is shown.
            Assert.True(Scene.Find<Toggle>(panel, "tglPlayer").isOn);
            Assert.Equal(player.NonAbilityStats.Health.CurrentHealth.ToString(), Shown("txtCurrentValue", 1));
        }
    }
}
