/*
 * Plays a dialogue in which a player response carries a check and follows it from preview to
 * result. An NPC line's Lua script adds a -10 modifier tied to response id 7 and a general +5 one,
 * both held in one CheckModifierCarrier. The tooltip preview and the LuaCheck function share that
 * carrier, the ChecksInterpreter and the character storage. The preview must show the testee, the
 * weighted abilities, both modifiers and the difficulty on the slider. Choosing the response runs
 * MakeCheck, which prints the outcome with modifiers applied, branches to the matching NPC line
 * and uses up the stored modifiers.
 */
using System.Linq;
using Cent.Tests.Common;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using PixelCrushers.DialogueSystem;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.DialogueSystemIntegration.Checks;
using Vellezo.Cent.DialogueSystemIntegration.Checks.UI;
using Vellezo.Cent.DialogueSystemIntegration.Listeners;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions;
using Vellezo.Cent.DialogueSystemIntegration.Options;
using Vellezo.Cent.DialogueSystemIntegration.TextDisplay;
using Xunit;
using static Cent.Tests.DialogueSystem.DialogueScene;
using static Cent.Tests.Common.OptionsTests;

namespace Cent.Tests.DialogueSystem
{
    public class CheckTests
    {
        private static StatInterpreterSet Interpreters(int moraleModifier, int fatigueModifier)
        {
            // One tier starting at measure 0 carries the given modifier, so the check output is
            // expected to show exactly these numbers as morale and fatigue.
            StatTierSettings Tiers(int modifier) => EngineHost.Asset<StatTierSettings>(t => t.With("tiers", new[] { new StatTier().With("statMeasure", 0).With("modifier", modifier) }));
            return EngineHost.Asset<StatInterpreterSet>(s => s
                .With("moraleDecipherer", EngineHost.Asset<MoraleDecipherer>(d => d.With("settings", Tiers(moraleModifier))))
                .With("fatigueDecipherer", EngineHost.Asset<FatigueDecipherer>(d => d.With("settings", Tiers(fatigueModifier)))));
        }

        /// <summary>
        /// Values are enclosed in square brackets, and because the hideCheck option is off the
        /// difficulty is shown, not the hidden replacement; the assertions expect plain text with
        /// no color markup.
        /// </summary>
        private static CheckOutputComposer Output() => EngineHost.Asset<CheckOutputComposer>(c => c
            .With("successOutcome", Text("check.success")).With("failureOutcome", Text("check.failure")).With("ability", Text("check.ability"))
            .With("morale", Text("check.morale")).With("fatigue", Text("check.fatigue")).With("difficulty", Text("check.difficulty"))
            .With("hiddenDifficultyReplacement", Text("check.hidden")).With("valueEncloserOpen", "[").With("valueEncloserClose", "]")
            .With("successColor", Color(default)).With("failureColor", Color(default)).With("valueEncloserColor", Color(default)).With("colorant", Plain())
            .With("optionsWrapper", EngineHost.Asset<PrefDialogueOptionsWrapper>(o => o.With("hideCheckRequirement", Option("hideCheck", false)))));

        /// <summary>The check preview prefab: testee, abilities, a difficulty slider and the modifier table.</summary>
        private static CheckPreview PreviewPrefab(ChecksInterpreter interpreter)
        {
            // Both ability ids map their full and short names to the same text key, which the test
            // maps to Sword and Strength.
            var names = EngineHost.Asset<AbilityNameRetriever>(r => r.With("abilityNames", EngineHost.Asset<AbilityNamesSet>(n => n.With("abilityNames",
                new[] { "SWD", "STR" }.Select(id => new AbilityNameCode().With("abilityId", id).With("fullName", Text(id)).With("shortName", Text(id)))))));
            // With difficultyScale 10 the slider shows difficulty 40 as 4; abilities are wrapped
            // in angle brackets, and a weight is written after "x".
            var composer = EngineHost.Asset<ChecksDisplayComposer>(c => c.With("abilityEncloserOpen", "<").With("abilityEncloserClose", ">")
                .With("weightSign", "x").With("difficultyScale", 10).With("difficultyMinValue", 1).With("abilityNameRetriever", names)
                .With("testeeColor", Color(default)).With("encloserColor", Color(default)).With("abilityColor", Color(default))
                .With("weightSignColor", Color(default)).With("weightColor", Color(default)).With("textColorConverter", Plain()));
            CheckPreview preview = null;
            // The preview is taken from the prefab callback, so the method returns the prefab's
            // component, not a shown instance.
            EngineHost.Prefab(() =>
            {
                preview = new GameObject("Check Preview").AddComponent<CheckPreview>();
                var table = Build.Child<HeaderValueTable>(preview, "Modifiers");
                table.With("txtHeaderPrefab", Build.Child<TextMeshProUGUI>(table, "Header")).With("txtValuePrefab", Build.Child<TextMeshProUGUI>(table, "Value"))
                    .With("headerContainer", Build.Child<CanvasGroup>(table, "Headers").transform).With("valueContainer", Build.Child<CanvasGroup>(table, "Values").transform)
                    .With("textColorant", Plain()).With("positiveColor", Color(default)).With("negativeColor", Color(default));
                preview.With("txtTestee", Build.Child<TextMeshProUGUI>(preview, "Testee")).With("txtAbilities", Build.Child<TextMeshProUGUI>(preview, "Abilities"))
                    .With("sldDifficulty", Build.Child<Slider>(preview, "Difficulty")).With("modifiersTable", table)
                    .With("checksInterpreter", interpreter).With("checkComposer", composer);
                return preview.gameObject;
            });
            return preview;
        }

        [Fact]
        public void ACheckOnAResponseIsPreviewedThenMadeWithItsModifiersAndItsResultOpensTheNextLine()
        {
            EngineHost.Reset();
            var entities = GameWorld.Make().Entities;
            Texts(("check.success", "Success"), ("check.failure", "Failure"), ("check.ability", "Ability"), ("check.morale", "Morale"),
                ("check.fatigue", "Fatigue"), ("check.difficulty", "Difficulty"), ("mod.rested", "Rested"), ("mod.cold", "Cold"),
                ("SWD", "Sword"), ("STR", "Strength"), ("marker", "[Check]"));
            // ':' separates an ability from its weight and ';' separates abilities, so "SWD:2;STR"
            // means sword with weight 2 and strength with no weight given.
            var interpreter = EngineHost.Asset<ChecksInterpreter>(i => i.With("fieldFormationCheck", "Formation").With("fieldAbilities", "Abilities")
                .With("fieldDifficulty", "Difficulty").With("fieldResponseId", "ResponseId").With("weightSeparator", ':').With("abilitySeparator", ';'));
            var storage = Storage(entities);
            // One carrier is shared: the Lua script fills it, the tooltip reads it, and MakeCheck
            // applies and clears it.
            var modifiers = EngineHost.Asset<CheckModifierCarrier>();
            // The script stores MakeCheck's result in Passed, and the links lead to the two NPC
            // lines whose conditions test that variable.
            var strike = Entry(2, Player, "I strike.", script: "Variable[\"Passed\"] = MakeCheck()", links: new[] { 3, 4 });
            // ResponseId 7 ties this response to the -10 modifier added with id 7.
            strike.fields.AddRange(new[] { new Field("Abilities", "SWD:2;STR", FieldType.Text), new Field("Difficulty", "40", FieldType.Number), new Field("ResponseId", "7", FieldType.Number) });
            var database = Database("Drill",
                Entry(0, Npc, "", links: 1),
                Entry(1, Npc, "Show me your sword arm.", script: "AlterCheckId(-10, \"mod.rested\", 7); AlterCheck(5, \"mod.cold\")", links: 2),
                strike,
                Entry(3, Npc, "Well struck.", condition: "Variable[\"Passed\"] == true"),
                Entry(4, Npc, "Again.", condition: "Variable[\"Passed\"] == false"));
            var disabler = EngineHost.Asset<CheckPreviewInstructionDisabler>(d => d.With("showCheckInstructionOption", Option("checkHint", true)));
            StandardUIResponseButton button = null;
            TooltipStrategyCheckPreview tooltip = null;
            var scene = Load(database, s =>
            {
                Add<LuaCheck>(("lastEntryRegister", s.Manager.GetComponent<LastEntryRegister>()), ("mainCharactersStorage", storage),
                    ("nextCheckModifiers", modifiers), ("entityLayer", entities), ("abilityRetriever", EngineHost.Asset<AbilityRetriever>()),
                    ("checksInterpreter", interpreter), ("nonAbilityStatInterpreters", Interpreters(2, -1)), ("outputComposer", Output()), ("noticeBuffer", s.Notices));
                Add<ResponseProcessor>(("checksInterpreter", interpreter), ("checkMarker", Text("marker")), ("conversationBroadcaster", s.Broadcaster));
                button = Add<StandardUIResponseButton>();
                tooltip = Add<TooltipStrategyCheckPreview>(("previewPrefab", PreviewPrefab(interpreter)), ("responseButton", button),
                    ("checksInterpreter", interpreter), ("mainCharactersStorage", storage), ("nextCheckModifier", modifiers),
                    ("entityLayer", entities), ("instructionDisabler", disabler));
            });
            var player = entities.GetPlayerAccessor().GetCharacter();

            DialogueManager.StartConversation("Drill");
            scene.Manager.OnContinue();
            // The response is shown with the marker text in front because it carries check fields.
            Assert.Equal("[Check] I strike.", scene.Menu.Single().formattedText.text);

            // The tooltip reads its check from the button's response, so the response is assigned
            // before launching.
            button.response = scene.Menu[0];
            var preview = tooltip.LaunchTooltip(Add<CanvasGroup>().transform).GetComponent<CheckPreview>();
            string[] Shown(string path) => preview.transform.Find(path).GetComponentsInChildren<TMP_Text>().Select(t => t.text).ToArray();
            Assert.Equal((player.Name, "<Swordx2><Strength>"), (Shown("Testee").Single(), Shown("Abilities").Single()));
            // Both modifiers are listed, Cold with +5 and Rested with -10, in that order.
            Assert.Equal(new[] { "Cold", "Rested" }, Shown("Modifiers/Headers"));
            Assert.Equal(new[] { "+5", "-10" }, Shown("Modifiers/Values"));
            Assert.Equal(4f, preview.GetComponentInChildren<Slider>().value);
            // Peeking id 7 gives the net -5 (-10 plus +5) without using the modifiers up.
            Assert.Equal(-5, Lua.Run("return AlterCheckPeekById(7)").AsInt);

            scene.Choose("[Check] I strike.");
            scene.Manager.OnContinue();
            int ability = MathHelperAverage(player.Skills.ShortSword, player.EffectiveAttributes.Strength);
            // The shown difficulty is 40 plus the net -5, giving 35, followed by the ability and
            // the two stat modifiers, then the line reached through Passed being true.
            Assert.Equal("Success [Difficulty 35]" + System.Environment.NewLine + player.Name + " [Ability " + ability + "] + [Morale +2] + [Fatigue -1]"
                + System.Environment.NewLine + System.Environment.NewLine + "Well struck." + System.Environment.NewLine, scene.Lines.Last());
            // After the check the modifiers are used up, so peeking id 7 gives 0.
            Assert.Equal(0, Lua.Run("return AlterCheckPeekById(7)").AsInt);
        }

        /// <summary>
        /// Weights 2 and 1 match the response's "SWD:2;STR" field, so the expected ability value is
        /// computed the same way.
        /// </summary>
        private static int MathHelperAverage(int sword, int strength) => Vellezo.Cent.Common.Utils.MathHelper.WeightedAverageInt(
            new[] { new Vellezo.Cent.Common.General.WeightedValue(sword, 2), new Vellezo.Cent.Common.General.WeightedValue(strength, 1) });
    }
}
