/*
 * Drives the main scene's options screen through the engine host. Each test opens Options, changes
 * controls on one tab and closes the screen. It then checks the values in PlayerPrefs and in the
 * live engine or audio service. Finally it reopens the screen to see the saved values shown again.
 * The three tests cover the audio sliders, the video switches for full screen and vertical sync,
 * and the gameplay tab's combat speed slider and five switches.
 */
using UnityEngine;
using UnityEngine.UI;
using Cent.Tests.Battle;
using Vellezo.Cent.Audio;
using Xunit;

namespace Cent.Tests.Main
{
    public class OptionsTests
    {
        [Fact]
        public void TheVolumesAreAppliedSavedAndShownAgain()
        {
            EngineHost.Reset();
            MainScene.Make();
            MainScene.Click("Options");

            // Drag moves each slider to the given value; by the time Close is clicked below, the
            // values must be both saved and applied.
            EngineHost.Drag(MainScene.Find<Slider>("Music"), 0.4f);
            EngineHost.Drag(MainScene.Find<Slider>("Sound effects"), 0.7f);
            MainScene.Click("Close");

            var audio = Wire.Asset<AudioService>();
            // The stored preferences and the players' current volumes must both match, so the
            // screen has to save and apply.
            Assert.Equal((0.4f, 0.7f), (PlayerPrefs.GetFloat("volumeMusic"), PlayerPrefs.GetFloat("volumeSfx")));
            Assert.Equal((0.4f, 0.7f), (audio.MusicPlayer.GetVolume(), audio.SfxPlayer.GetVolume()));
            // Closing removes the screen, so the checks after reopening read a freshly opened
            // screen rather than the one just closed.
            Assert.DoesNotContain("Music:", EngineHost.Screen());
            MainScene.Click("Options");
            // On reopening, the labels show the saved values, each followed by a newline.
            Assert.Contains("Sound effects: 0.7\n", EngineHost.Screen());
            Assert.Contains("Music: 0.4\n", EngineHost.Screen());
        }

        [Fact]
        public void FullScreenAndVsyncAreSwitchedSavedAndShownAgainOnTheirOwnTab()
        {
            EngineHost.Reset();
            // Full screen starts on, so that one click on its switch turns it off.
            Screen.fullScreen = true;
            MainScene.Make();
            MainScene.Click("Options");

            MainScene.Click("Video");
            // The Video tab replaces the audio content, so the Music label is gone.
            Assert.DoesNotContain("Music:", EngineHost.Screen());
            MainScene.Click("Full screen");
            MainScene.Click("Vertical sync");
            MainScene.Click("Close");

            Assert.False(Screen.fullScreen);
            // GetInt falls back to 1 when the key is missing, so reading 0 proves the switch was
            // saved and not merely absent; vSyncCount shows it was applied too.
            Assert.Equal((0, 0), (PlayerPrefs.GetInt("vSync", 1), QualitySettings.vSyncCount));
            MainScene.Click("Options");
            MainScene.Click("Video");
            Assert.Contains("[ ] Full screen", EngineHost.Screen());
            Assert.Contains("[ ] Vertical sync", EngineHost.Screen());
            // Screen.fullScreen is static engine state, so it is set back to full screen, the
            // state this test started from.
            Screen.fullScreen = true;
        }

        [Fact]
        public void TheGameplaySwitchesAndTheSnappedCombatSpeedAreSavedAndShownAgain()
        {
            EngineHost.Reset();
            MainScene.Make();
            MainScene.Click("Options");
            MainScene.Click("Gameplay");
            // Operation hints start on while the other four switches start off, so a click flips
            // each one.
            Assert.Contains("[x] Show operation hints", EngineHost.Screen());

            // The value 1.7 is snapped to a whole step, and 2 is what gets saved.
            EngineHost.Drag(MainScene.Find<Slider>("Combat speed"), 1.7f);
            foreach (string flag in new[] { "Hide animated rolls", "Hide check requirements", "Show operation hints", "Buy without confirming", "Sell without confirming" })
            {
                MainScene.Click(flag);
            }
            MainScene.Click("Close");

            Assert.Equal(2f, PlayerPrefs.GetFloat("combatSpeed"));
            // Each click inverted its flag: the four that were off now read 1, and Show operation
            // hints reads 0.
            Assert.Equal((1, 1, 0, 1, 1), (PlayerPrefs.GetInt("combatHideAnimatedRolls"), PlayerPrefs.GetInt("dialogueHideCheckRequirement"),
                PlayerPrefs.GetInt("operationShowHints"), PlayerPrefs.GetInt("tradingStopConfirmBuy"), PlayerPrefs.GetInt("tradingStopConfirmSell")));
            MainScene.Click("Options");
            MainScene.Click("Gameplay");
            string screen = EngineHost.Screen();
            Assert.Contains("Combat speed: 2\n", screen);
            Assert.Contains("[x] Hide animated rolls", screen);
            Assert.Contains("[ ] Show operation hints", screen);
            Assert.Contains("[x] Sell without confirming", screen);
        }
    }
}
