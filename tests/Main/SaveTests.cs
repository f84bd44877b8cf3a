/*
 * Two end-to-end tests drive the main scene through its pause and main menus by clicking controls
 * by their label and typing into the "Name" field. They then check the listed save files, the text
 * on screen and the live game state. The first test names, overwrites and deletes one manual save.
 * The second test saves, changes morale, the camp turn and a global variable, exits to the main
 * menu and loads that save. Each test calls EngineHost.Reset before MainScene.Make so it starts
 * from its own fresh scene.
 */
using System.Linq;
using Cent.Tests.Battle;
using TMPro;
using UnityEngine;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.GlobalVars;
using Xunit;

namespace Cent.Tests.Main
{
    public class SaveTests
    {
        [Fact]
        public void AManualSaveIsNamedListedOverwrittenUnderItsSerialAndDeleted()
        {
            EngineHost.Reset();
            var s = MainScene.Make();
            s.ToCamp();
            MainScene.Pause();

            MainScene.Click("Save");
            MainScene.Click("New save");
            EngineHost.Type(MainScene.Find<TMP_InputField>("Name"), "Before the battle");
            MainScene.Click("OK");
            Assert.Empty(s.Errors);
            // The listed file is the serial "0000010" joined to the typed name by a hyphen.
            Assert.Equal(new[] { "0000010-Before the battle" }, MainScene.Files());
            Assert.DoesNotContain("Save game", EngineHost.Screen());

            MainScene.Click("Save");
            // Picking the existing save and choosing Overwrite fills the name field with that
            // save's current name, as the next assertion checks.
            MainScene.Click("Before the battle");
            MainScene.Click("Overwrite");
            Assert.Equal("Before the battle", MainScene.Find<TMP_InputField>("Name").text);
            EngineHost.Type(MainScene.Find<TMP_InputField>("Name"), "Ready");
            MainScene.Click("OK");
            Assert.Contains("Overwrite this save?", EngineHost.Screen());
            MainScene.Click("OK");
            // Overwriting keeps the serial prefix and replaces only the name, so there is still
            // one file and not two.
            Assert.Equal(new[] { "0000010-Ready" }, MainScene.Files());

            MainScene.Click("Load");
            MainScene.Click("Ready");
            MainScene.Click("Delete");
            // Deleting from the Load list also asks for confirmation, and the save then vanishes
            // from both the file list and the screen.
            Assert.Contains("Delete this save?", EngineHost.Screen());
            MainScene.Click("OK");
            Assert.Empty(MainScene.Files());
            Assert.DoesNotContain("Ready", EngineHost.Screen());
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void ASaveLoadedFromTheMainMenuBringsBackThePlayerTheCenturyTheCampAndTheGlobalVars()
        {
            EngineHost.Reset();
            var s = MainScene.Make();
            s.ToCamp();
            var vars = Wire.Asset<GlobalVarsWrapper>();
            var morale = s.World.Player.GetCharacter().NonAbilityStats.Morale;
            // The saved values are 7, 3 and 2, and morale and turn change to 1 and 5 after saving,
            // so the checks after loading show that the saved values came back.
            morale.BasicMorale = 7;
            MainScene.CurrentCamp.Turns.CurrentNumber = 3;
            vars.DesertionStep = 2;
            int legionaries = s.World.Century.GetCenturyPeople().GetAllLegionaries().Count();
            MainScene.Pause();
            MainScene.Click("Save");
            MainScene.Click("New save");
            EngineHost.Type(MainScene.Find<TMP_InputField>("Name"), "Winter");
            MainScene.Click("OK");

            morale.BasicMorale = 1;
            MainScene.CurrentCamp.Turns.CurrentNumber = 5;
            MainScene.Click("Exit to main menu");
            MainScene.Click("OK");
            // Leaving for the main menu puts DesertionStep back to 0, so the 2 expected at the end
            // must come from the save.
            Assert.Equal(0, vars.DesertionStep);
            MainScene.Click("Load");
            MainScene.Click("Winter");
            // Input comes back only once the loading screen is gone.
            EngineHost.Click(MainScene.Find<UnityEngine.UI.Button>("Load"));
            EngineHost.Frame();
            // RunUntil's result is asserted, so the test fails if input is never re-enabled.
            Assert.True(EngineHost.RunUntil(() => !Wire.Asset<InputInhibitor>().IsInputDisabled));
            Assert.DoesNotContain("Loading...", EngineHost.Screen());
            MainScene.Settle();

            Assert.Empty(s.Errors);
            Assert.Equal("Camp", MainScene.Scene);
            Assert.Equal(7, s.World.Player.GetCharacter().NonAbilityStats.Morale.BasicMorale);
            Assert.Contains("Gaius", s.World.Player.GetName());
            Assert.Equal(legionaries, s.World.Century.GetCenturyPeople().GetAllLegionaries().Count());
            Assert.Equal(3, MainScene.CurrentCamp.Turns.CurrentNumber);
            // The loaded camp must show exactly one refresh.
            Assert.Equal(1, MainScene.CurrentCamp.Refreshed);
            Assert.Equal(2, vars.DesertionStep);
        }
    }
}
