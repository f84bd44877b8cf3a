/*
 * Clicks the main menu's buttons after boot and checks their effects: a new game resets the id
 * sequences and opens player creation, quit requests the quit, and the credits open over the menu
 * and close.
 */
using Cent.Host;
using UnityEngine;
using Vellezo.Cent.Characters.Ids;
using Vellezo.Cent.Common.Ids;
using Xunit;

namespace Cent.Tests.Main
{
    public class MainMenuTests
    {
        [Fact]
        public void NewGameResetsTheIdSequencesAndLoadsTheCreationScene()
        {
            EngineHost.Reset();
            MainScene.Make();
            var ids = new IdSequenceCharacter();
            ids.NewId();
            // Two ids are drawn so that the reset shows against a fresh sequence's next id.
            ids.NewId();

            MainScene.Click("New game");

            Assert.Equal(BootScene.PlayerCreation, MainScene.Scene);
            Assert.Equal(new IdSequence().PeekNext(), ids.PeekNext());
            Assert.DoesNotContain("[New game]", EngineHost.Screen());
        }

        [Fact]
        public void QuitQuitsTheApplication()
        {
            EngineHost.Reset();
            MainScene.Make();

            MainScene.Click("Quit");

            Assert.True(EngineHost.QuitRequested);
        }

        [Fact]
        public void TheCreditsOpenOverTheMenuAndClose()
        {
            EngineHost.Reset();
            MainScene.Make();

            MainScene.Click("Credits");
            // The credits panel is recognized by its Close button.
            Assert.Contains("[Close]", EngineHost.Screen());
            MainScene.Click("Close");

            Assert.DoesNotContain("[Close]", EngineHost.Screen());
            Assert.Contains("[New game]", EngineHost.Screen());
        }
    }
}
