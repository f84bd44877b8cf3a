/*
 * Starts the game through MainScene and checks what the boot leaves behind: services reachable
 * through their locators and assets, the saved volume and vsync preferences applied, first-run
 * defaults stored, and the main menu open. A logged error makes the game request to quit.
 */
using Cent.Host;
using Cent.Tests.Battle;
using UnityEngine;
using UnityEngine.SceneManagement;
using Vellezo.Cent.Audio;
using Vellezo.Cent.Characters.Ids;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.GlobalVars;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Localization.Names;
using System.Linq;
using Xunit;

namespace Cent.Tests.Main
{
    public class BootTests
    {
        [Fact]
        public void TheBootProvidesTheServicesAppliesTheSavedVolumesAndVsyncAndOpensTheMainMenu()
        {
            EngineHost.Reset();
            // Preferences are written before the boot so that it reads them instead of its
            // defaults.
            PlayerPrefs.SetFloat("volumeMusic", 0.3f);
            PlayerPrefs.SetFloat("volumeSfx", 0.6f);
            PlayerPrefs.SetInt("vSync", 0);

            var s = MainScene.Make();

            Assert.Empty(s.Errors);
            Assert.Equal(BootScene.MainMenu, MainScene.Scene);
            // Two scenes are loaded, and the active one is the main menu.
            Assert.Equal(2, SceneManager.sceneCount);
            Assert.Contains("[New game]", EngineHost.Screen());
            Assert.Equal("Delete this save?", new LocalizableText("confirmDelete").GetLocalizedText());
            Assert.Contains("Gaius", Wire.Asset<NameListAccessor>().AvailableNames.GetNameKeys());
            // Two separate sequence objects share their counter, so what one peeks the other hands
            // out.
            Assert.Equal(new IdSequenceCharacter().PeekNext(), new IdSequenceCharacter().NewId());
            Assert.InRange(RandomLocator.RandomGenerator.RollInterval(0, 10), 0, 10);
            Assert.NotNull(Wire.Asset<GlobalVarsWrapper>().GetPersistentState());
            Assert.NotNull(Wire.Asset<Vellezo.Cent.CharacterSuperstructure.Entities.Accessors.EntityAccessor>().GetCenturyAccessor());
            var audio = Wire.Asset<AudioService>();
            Assert.Equal((0.3f, 0.6f), (audio.MusicPlayer.GetVolume(), audio.SfxPlayer.GetVolume()));
            // The music source itself carries the saved music volume.
            Assert.Equal(0.3f, EngineHost.All<AudioSource>().Single(a => a.name == "Music").volume);
            Assert.Equal(0, QualitySettings.vSyncCount);
        }

        [Fact]
        public void OnTheFirstRunTheSourcesVolumesAreStoredAndVsyncIsOn()
        {
            EngineHost.Reset();
            // With no saved preferences, vsync starts at 0, so the boot setting it to 1 is
            // visible.
            QualitySettings.vSyncCount = 0;

            MainScene.Make();

            Assert.Equal((1f, 1f), (PlayerPrefs.GetFloat("volumeMusic"), PlayerPrefs.GetFloat("volumeSfx")));
            Assert.Equal(1, QualitySettings.vSyncCount);
        }

        [Fact]
        public void ALoggedErrorQuitsTheGameAWarningDoesNot()
        {
            EngineHost.Reset();
            MainScene.Make();

            Debug.LogWarning("a warning");
            Assert.False(EngineHost.QuitRequested);
            Debug.LogError("an error");
            // Only the error, not the warning, requests the quit.
            Assert.True(EngineHost.QuitRequested);
        }
    }
}
