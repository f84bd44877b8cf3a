/*
 * Loses the game from the camp and follows the century into the archive. The game-over scene shows
 * the player, saves an archive file and returns to the main menu, where the archive can be browsed
 * and loaded.
 */
using System.Linq;
using Cent.Host;
using Cent.Tests.Battle;
using TMPro;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.GameOver;
using Xunit;

namespace Cent.Tests.Main
{
    public class GameOverTests
    {
        [Fact]
        public void ALostGameArchivesTheCenturyAndTheSavedRecordIsBrowsedFromTheMainMenu()
        {
            EngineHost.Reset();
            var s = MainScene.Make();
            s.ToCamp();
            // The game-over scene is registered before the loss, so opening it builds the
            // GameOverOpener object.
            EngineHost.RegisterScene(BootScene.GameOver, () => Wire.SceneObject<GameOverOpener>(BootScene.GameOver));
            string name = s.World.Player.GetName();

            Wire.Asset<GameLostBroadcaster>().OnGameLost();
            MainScene.Settle();

            Assert.Empty(s.Errors);
            Assert.Equal(BootScene.GameOver, MainScene.Scene);
            Assert.Single(s.World.Player.GetPastCenturies().Centuries);
            Assert.Equal(name, MainScene.Find<TMP_Text>("txtName").text);
            MainScene.Click("btnSave");
            // The archive file goes into its own folder, numbered and named after the player.
            Assert.Equal(new[] { "0000001-Gaius-Vellius-Rufus" }, MainScene.Files("archive"));
            MainScene.Click("btnClose");
            Assert.Equal(BootScene.MainMenu, MainScene.Scene);

            MainScene.Click("Archive");
            MainScene.Click("Gaius-Vellius-Rufus");
            MainScene.Click("Load");
            Assert.Empty(s.Errors);
            // The loaded archive view shows the same player name that was read before the loss.
            Assert.Equal(name, EngineHost.All<ArchivedGameView>().Single().transform.Find("txtName").GetComponent<TMP_Text>().text);
        }
    }
}
