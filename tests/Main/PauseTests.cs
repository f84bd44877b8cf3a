/*
 * Exercises the in-game pause overlay over a camp made from the main scene. The first test covers
 * the full button list, continuing, and quick saving to a file. It also opens the save, load and
 * options screens, comes back from each, and leaves for the main menu through its confirmation. A
 * second test builds the overlay with a permission set that allows only loading and turns off the
 * exit confirmation in PlayerPrefs.
 */
using Cent.Host;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using UnityEngine;
using Vellezo.Cent.Camp.Persistence;
using Vellezo.Cent.Menus.Overlay;
using Xunit;

namespace Cent.Tests.Main
{
    public class PauseTests
    {
        [Fact]
        public void ThePauseOverlayContinuesSavesLoadsOpensTheOptionsAndExitsToTheMainMenu()
        {
            EngineHost.Reset();
            var s = MainScene.Make();
            s.ToCamp();
            // Pause opens the overlay over the running camp.
            MainScene.Pause();
            Assert.Contains("[Continue]\n  [Quick save]\n  [Save]\n  [Load]\n  [Options]\n  [Exit to main menu]", EngineHost.Screen());
            MainScene.Click("Continue");
            // Continue closes the overlay, so its buttons leave the screen.
            Assert.DoesNotContain("[Continue]", EngineHost.Screen());

            MainScene.Pause();
            MainScene.Click("Quick save");
            // Quick save writes a single save file and then closes the overlay, which is why the
            // test pauses again below.
            Assert.Equal(new[] { "0000001-quicksave" }, MainScene.Files());
            Assert.DoesNotContain("[Continue]", EngineHost.Screen());

            MainScene.Pause();
            MainScene.Click("Save");
            Assert.Contains("Save game", EngineHost.Screen());
            // Back returns from each screen to the overlay, whose Load and Options buttons are
            // clicked next.
            MainScene.Click("Back");
            MainScene.Click("Load");
            Assert.Contains("[ ] quicksave", EngineHost.Screen());
            MainScene.Click("Back");
            MainScene.Click("Options");
            // The options screen opens on its Audio tab.
            Assert.Contains("[x] Audio", EngineHost.Screen());
            MainScene.Click("Close");

            MainScene.Click("Exit to main menu");
            Assert.Contains("Leave the game?", EngineHost.Screen());
            MainScene.Click("OK");
            Assert.Equal(BootScene.MainMenu, MainScene.Scene);
            // Leaving for the main menu drops the camp's persistence data, and the scene recorded
            // no errors along the way.
            Assert.Null(Wire.Asset<CampPersistenceHandler>().GetData());
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void WithoutSavePermissionTheSaveButtonsAreHiddenAndAStoppedExitConfirmExitsAtOnce()
        {
            EngineHost.Reset();
            var s = MainScene.Make();
            s.ToCamp();
            // With stopConfirmExit set, the exit skips the "Leave the game?" question.
            PlayerPrefs.SetInt("stopConfirmExit", 1);
            // Only allowLoad is granted, so Quick save and Save are left out of the button list.
            s.Overlay().MakeMenuOverlay(Wire.New<OverlayPermissionSet>(p => p.With("allowLoad", true)));
            MainScene.Settle();

            Assert.Contains("[Continue]\n  [Load]\n  [Options]\n  [Exit to main menu]", EngineHost.Screen());
            MainScene.Click("Exit to main menu");
            Assert.Equal(BootScene.MainMenu, MainScene.Scene);
        }
    }
}
