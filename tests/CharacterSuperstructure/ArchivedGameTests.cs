/*
 * Tests the end of a game. The first test archives a three-man century whose last fight cost more
 * men than it had. It then builds the archived player and the browsing view, opens the
 * archived-centuries sub-view, saves once and closes to the main menu. The second test checks the
 * morale lost to grief by a century wiped out in its last fight. Each test resets the engine
 * first, so handlers and assets wired by an earlier test cannot fire here.
 */
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Common.General;
using Xunit;

namespace Cent.Tests.CharacterSuperstructure
{
    public class ArchivedGameTests
    {
        [Fact]
        public void AnEndedGameIsBrowsedWithItsCenturiesSavedOnceAndClosedToTheMainMenu()
        {
            EngineHost.Reset();
            var w = GameWorld.Make(size: 3);
            // Collects the names of the scenes requested; by the end the only name must be
            // MainMenu.
            var asked = Scene.Requested();
            ArchivedPlayerRecord saved = null;
            // Keeps the record handed to SaveRequested, so the saved player's name can be checked
            // after the click.
            Wire.Asset<ArchivedGameInvoker>().SaveRequested += (s, record) => saved = record;
            int abandoned = 0;
            // Counts every signal broadcast; closing the view must raise exactly one.
            Wire.Asset<SignalBroadcaster>().Signalling += (s, e) => abandoned++;
            ValueChangeEventArgs<int> change = null;
            w.Century.GetSize().RemainingMenChanged += (s, e) => change = e;
            // The last fight's losses outnumber the men left; the game-over screen archives the century, then the player.
            w.Century.GetSize().EnqueueNonCharacterKo(5);
            w.Century.Archive(new CenturyArchiver(w.Player.GetPastCenturies()));
            Assert.Equal((-5, -3, 0), (change.AllottedChange, change.EffectiveChange, change.UpdatedValue));
            var player = new ArchivedPlayerFactory(w.Player).MakeArchivedPlayer();
            // The browsing factory gets its view prefab and a scene changer aimed at MainMenu
            // before it makes the controller for the archived player.
            Wire.Asset<ArchivedGameBrowsingFactory>(f => f.With("viewPrefab", Scene.Prefab<ArchivedGameView>()).With("toMainMenu", Scene.Changer("MainMenu")))
                .MakeController(player, true);
            // Single also asserts that exactly one archived-game view was created.
            var view = EngineHost.All<ArchivedGameView>().Single();
            Assert.Contains("|Gaius Vellius Rufus|", Scene.Shown());

            // Opening the archived-centuries sub-view must show the century's listing and its
            // roster row for the optio.
            EngineHost.Click(Scene.Find<Button>(Scene.Get<SubViewOpenerArchivedCenturies>(view), "btnOpener"));
            Assert.Contains("|[x] tglCentury|templateLegion|templateCohort|[btnClose]|0|", Scene.Shown());
            Assert.Contains("|Marcus Petronius|0|optio|", Scene.Shown());
            var save = Scene.Find<Button>(view, "btnSave");
            EngineHost.Click(save);
            Assert.Equal("Gaius", saved.Name.Praenomen);
            // The save button hides itself once clicked, so the same game cannot be saved a second
            // time from this view.
            Assert.False(save.gameObject.activeSelf);
            EngineHost.Click(Scene.Find<Button>(view, "btnClose"));
            Assert.Equal(1, abandoned);
            Assert.Equal(new[] { "MainMenu" }, asked);
        }

        [Fact]
        public void ACenturyWipedOutInItsLastFightIsGrievedAsIfOneManWereLeft()
        {
            EngineHost.Reset();
            var size = GameWorld.Make(size: 3).Century.GetSize();
            // Five knockouts against three men leave RemainingMen at 0 once the queued losses are
            // applied.
            size.EnqueueNonCharacterKo(5);
            size.ApplyEnqueuedKo();
            // The grief settings are a base loss of 10, with 5 casualties and 2 remaining men as
            // the doubling steps. The calculator must give 60 for the century and 40 for the
            // player.
            var settings = Wire.Asset<GrievingConfiguration>(g => g.With("baseMoraleLoss", 10).With("casualtiesToDouble", 5).With("remainingMenToDouble", 2));
            var loss = new GrievingCalculator(settings).Calculate(size);
            Assert.Equal((0, 60, 40), (size.RemainingMen, loss.Century, loss.Player));
        }
    }
}
