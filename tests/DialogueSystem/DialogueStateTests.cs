/*
 * Tests the state the Dialogue System keeps. GlobalVarsWrapper, backed by GlobalVarsAccessorDS,
 * reads and writes dialogue variables and item fields, so values set from Lua and from C# are
 * shared, saved and restored. A VarObserver forwards changes to a watched variable to
 * VarChangeBroadcaster. A LocalizerFactory merges several text tables into one localizer that
 * follows the language controller. A GameContext is deactivated when a conversation starts and
 * comes back a frame after the conversation hands control back.
 */
using Cent.Tests.Items;
using PixelCrushers;
using PixelCrushers.DialogueSystem;
using UnityEngine;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.DialogueSystemIntegration.Conditions;
using Vellezo.Cent.DialogueSystemIntegration.Executors;
using Vellezo.Cent.DialogueSystemIntegration.Localization;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions.Specific;
using Vellezo.Cent.DialogueSystemIntegration.Management;
using Vellezo.Cent.DialogueSystemIntegration.Names;
using Vellezo.Cent.DialogueSystemIntegration.Variables;
using Vellezo.Cent.GlobalVars;
using Vellezo.Cent.Localization;
using Xunit;
using static Cent.Tests.DialogueSystem.DialogueScene;

namespace Cent.Tests.DialogueSystem
{
    /// <summary>The state kept by the Dialogue System: global vars, the localizer and the game context.</summary>
    public class DialogueStateTests
    {
        [Fact]
        public void GlobalVarsAreDialogueVariablesSavedWithItAndAWatchedOneReachesTheBroadcaster()
        {
            EngineHost.Reset();
            var database = Database("None");
            // The variable starts at 3, and the Wage item's FixedCosts field of 120 is what
            // WageYearlyFixedCosts reads.
            database.variables.Add(Record<Variable>(1, ("Name", VarNames.COMBAT_LAST_ROUNDS, FieldType.Text), ("Initial Value", "3", FieldType.Number)));
            database.items.Add(Record<Item>(1, ("Name", "Wage", FieldType.Text), ("FixedCosts", "120", FieldType.Number)));
            var changes = EngineHost.Asset<VarChangeBroadcaster>();
            // It starts at -1 so the asserts can tell that the handler ran.
            float quality = -1;
            changes.BuildingLastQualityDone += (s, value) => quality = value;
            var vars = EngineHost.Asset<GlobalVarsWrapper>();
            // The accessor must be set before the wrapper reads or writes anything.
            vars.SetGlobalVarAccessor(new GlobalVarsAccessorDS());
            // Loading installs the database, so the initial values are readable at the next
            // assert.
            Load(database, s =>
            {
                Add<VarObserver>(("varChangeBroadcaster", changes));
                Add<LuaCicero>(("globalVarsWrapper", vars));
            });

            Assert.Equal((3, 120), (vars.CombatLastRounds, vars.WageYearlyFixedCosts));
            vars.DesertionFear = true;
            // Adding 2 in Lua changes the same value the wrapper reads: 3 + 2 = 5.
            Lua.Run("Variable[\"Combat.Last.Rounds\"] = Variable[\"Combat.Last.Rounds\"] + 2");
            Assert.Equal(5, vars.CombatLastRounds);
            Assert.True(Lua.Run("return Variable[\"Desertion.Fear\"]").AsBool);

            // The saved state holds 5 and true. ResetAll goes back to the database's initial
            // values (3, false), and loading the save brings back 5 and true.
            string save = vars.GetPersistentState();
            vars.ResetAll();
            Assert.Equal((3, false), (vars.CombatLastRounds, vars.DesertionFear));
            vars.LoadPersistentState(save);
            Assert.Equal((5, true), (vars.CombatLastRounds, vars.DesertionFear));

            // The scores add up: 3 + 2 = 5. The executor then stores 5 − 3 = 2 in Desertion.Step,
            // and the condition 5 > 4 holds.
            Lua.Run("CiceroSiegeScore(3); CiceroSiegeScore(2)");
            EngineHost.Asset<ScriptExecutorLua>(e => e.With("instructions", "Variable[\"Desertion.Step\"] = GetCiceroSiegeScore() - 3")).Execute();
            Assert.Equal((5, 2), (vars.CiceroSiegeScore, vars.DesertionStep));
            Assert.True(EngineHost.Asset<ConditionLua>(c => c.With("luaCondition", "return Variable[\"Cicero.Siege.Score\"] > 4")).IsSatisfied());

            // A write from Lua and a write through the wrapper both reach the broadcaster, so
            // quality is 0.75 and then 0.5.
            Lua.Run("Variable[\"Building.Last.Quality\"] = 0.75");
            Assert.Equal(0.75f, quality);
            vars.BuildingLastQuality = 0.5f;
            Assert.Equal((0.5f, 0.5f), (quality, vars.BuildingLastQuality));
        }

        [Fact]
        public void TheLocalizerIsBuiltFromTheTextTablesAndFollowsTheDialogueLanguage()
        {
            EngineHost.Reset();
            // A local helper that fills a text table with texts per language, where "" is the
            // default language.
            TextTable Table(params (string key, string language, string text)[] texts) => EngineHost.Asset<TextTable>(t =>
            {
                foreach (var (key, language, text) in texts)
                {
                    t.SetFieldTextForLanguage(key, language, text);
                }
            });
            var praenomina = Table(("Gaius", "", "Gaius"), ("Marcus", "", "Marcus"));
            LocalizerFactory factory = null;
            // The factory is built inside LoadObjects and gets four tables: texts, praenomina,
            // nomina and mini happenings.
            EngineHost.LoadObjects(() => factory = Add<LocalizerFactory>(
                ("localizedText", Table(("greet", "", "Salve [{NAME}]"), ("greet", "en", "Hail [{NAME}]"), ("farewell", "", "Vale"))),
                ("praenomina", praenomina), ("nomina", Table(("Iulius", "", "Iulius"))), ("miniHappenings", Table(("rain", "", "Pluvia")))));
            LocalizableTextRoot.Provide(factory.MakeLocalizer());
            DialogueManager.SetLanguage("");

            // Setting NAME replaces the whole [{NAME}] placeholder, brackets included, giving
            // "Salve Gaius".
            var greet = new LocalizationParameterSetter(new LocalizableText("greet"));
            greet.SetParam("NAME", new LocalizableText("Gaius").GetLocalizedText());
            Assert.Equal("Salve Gaius", greet.Text);
            // Keys from the nomina and happenings tables resolve through the same localizer.
            Assert.Equal(("Iulius", "Pluvia"), (new LocalizableText("Iulius").GetLocalizedText(), new LocalizableText("rain").GetLocalizedText()));

            var language = new LocalizationLanguageController();
            // Switching through the controller also sets the Dialogue System's language.
            language.SetLanguage("en");
            Assert.Equal(("en", "en"), (language.GetCurrentLanguage(), PixelCrushers.DialogueSystem.Localization.Language));
            // "greet" now uses its en text, with the placeholder left as it is since no parameter
            // is set. "farewell" has no en text and falls back to the default "Vale".
            Assert.Equal(("Hail [{NAME}]", "Vale"), (new LocalizableText("greet").GetLocalizedText(), new LocalizableText("farewell").GetLocalizedText()));

            var names = EngineHost.Asset<NameContainer>(c => c.With("nameTable", praenomina));
            // The keys come back in the table's order.
            Assert.Equal(new[] { "Gaius", "Marcus" }, names.GetNameKeys());
        }

        [Fact]
        public void TheGameContextStopsWhenAConversationStartsAndResumesWhenItHandsBack()
        {
            EngineHost.Reset();
            var database = Database("Briefing", Entry(0, Npc, "", links: 1), Entry(1, Npc, "Back to your duties.", script: "BackToContext()"));
            var overseer = EngineHost.Asset<GameContextOverseer>(o => o.With("gameOverBroadcaster", EngineHost.Asset<GameLostBroadcaster>()));
            GameContext camp = null;
            var scene = Load(database, s =>
            {
                // LuaContext gives Lua the BackToContext function that the last line's script
                // calls.
                camp = Add<GameContext>(("overseer", overseer));
                Add<LuaContext>(("contextOverseer", overseer));
            });
            int resumed = 0;
            camp.Resumed += (s, e) => resumed++;
            // One frame runs first, so the context has started before the conversation begins.
            EngineHost.Frame();

            DialogueManager.StartConversation("Briefing");
            Assert.False(camp.gameObject.activeSelf);
            scene.Manager.OnContinue();
            // Once the conversation has ended, the context is still inactive: it comes back only
            // on the next frame, raising Resumed exactly once.
            Assert.False(scene.Manager.isConversationActive);
            Assert.False(camp.gameObject.activeSelf);

            EngineHost.Frame();
            Assert.True(camp.gameObject.activeSelf);
            Assert.Equal(1, resumed);
        }
    }
}
