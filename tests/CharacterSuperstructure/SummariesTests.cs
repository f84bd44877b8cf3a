/*
 * Tests that a decoration handed out through the assignment controller raises the player's
 * opinions, lands among a legionary's decorations, and then shows in a summaries screen opened the
 * way the camp opens it. Open builds the summaries view as a prefab and detaches its four tab
 * fields into prefabs of their own. It groups the selector's toggles, starts input, and opens the
 * view through the sub-view opener and then the summaries opener. The test calls Open only after
 * the decoration dialog has closed.
 */
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.UI.Deeds;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;
using Vellezo.Cent.Localization;
using Xunit;

namespace Cent.Tests.CharacterSuperstructure
{
    public class SummariesTests
    {
        /// <summary>The summaries as the camp opens them: the view from its opener's prefab, then the summaries opener.</summary>
        internal static SummariesView Open()
        {
            // These four names are the view fields that Scene.Patch detaches from the view's root,
            // so each tab stays a prefab of its own rather than a child of the view.
            var prefab = Scene.Prefab<SummariesView>("playerOverviewTab", "playerReputationTab", "centuryOverviewTab", "centuryPeopleTab");
            var selector = Scene.Get<SummariesSelector>(prefab);
            // Each Group call puts its toggles in one group with the first one on, so the player
            // side and both overview tabs start selected.
            Scene.Group(selector, "tglPlayer", "tglCentury");
            Scene.Group(selector, "tglPlayerOverview", "tglPlayerReputation");
            Scene.Group(selector, "tglCenturyOverview", "tglCenturyPeople");
            Scene.Input();
            // The opener returns the opened view as its base type; the cast relies on the prefab
            // set just above being a SummariesView.
            var view = (SummariesView)Scene.Make<SubViewOpenerSummaries>(s => s.With("viewSummariesPrefab", prefab)).OpenSummaries();
            new SummariesOpener(Wire.Asset<SummariesFactory>()).OpenSummaries(view);
            return view;
        }

        [Fact]
        public void DecorationsGoToThePlayerAndHisMenWithTheirOpinionsAndShowAmongTheDeedsInTheSummaries()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            var corona = Wire.New<Decoration>(d => d.With("id", "corona").With("decorationName", new LocalizableText("corona")).With("defaultReason", new LocalizableText("valour"))
                .With("opinionCaesar", 20).With("opinionCaesarSubordinate", 5).With("opinionTroop", 10));
            var signifer = w.Century.GetCenturyPeople().Signifer.Legionary;
            int caesar = w.Player.GetOpinions().Caesar.GetCurrentXp(), troop = w.Player.GetOpinions().Troop.GetCurrentXp();
            Wire.Prefab<DecorationAssignmentView>();
            // Three pending assignments of the same decoration, one per id; the last id, -1, is
            // not one of the world's characters, and only two rows are expected below.
            Wire.Asset<DecorationAssignmentFactory>().MakeController(new[] { w.Player.GetCharacter().Id, signifer.ContainedCharacter.Id, -1 }
                .Select(id => new DecorationAssignmentPending(id, corona)).ToList());
            Assert.Equal(2, EngineHost.All<DecorationAssignmentRow>().Count());
            // The Caesar opinion rises by 25, which is the decoration's 20 plus its subordinate 5,
            // and the troop opinion rises by the decoration's 10.
            Assert.Equal((caesar + 25, troop + 10), (w.Player.GetOpinions().Caesar.GetCurrentXp(), w.Player.GetOpinions().Troop.GetCurrentXp()));
            Assert.Equal(1, signifer.Decorations.GetQuantities().Single().Quantity);
            EngineHost.Click(Scene.Find<Button>(EngineHost.All<DecorationAssignmentView>().Single(), "btnClose"));
            // The dialog's fade must finish before the summaries open; 600 is the limit RunUntil
            // is given before the test fails.
            Assert.True(EngineHost.RunUntil(() => !EngineHost.All<DecorationAssignmentView>().Any(), 600));

            var view = Open();
            Assert.Contains("|Gaius Vellius Rufus|STR|40|", Scene.Shown());
            EngineHost.Toggle(Scene.Find<Toggle>(view, "tglPlayerReputation"), true);
            EngineHost.Click(Scene.Find<Button>(Scene.Get<SubViewOpenerDeeds>(view), "btnOpener"));
            Assert.Single(EngineHost.All<DeedsModalView>());
            // The deeds modal ends with the player's row and the single corona, followed by its
            // close button.
            Assert.EndsWith("|Gaius Vellius Rufus|0|corona|1|[btnClose]|", Scene.Shown());
            EngineHost.Toggle(Scene.Find<Toggle>(view, "tglCentury"), true);
            Assert.Contains("|Prima|", Scene.Shown());
            Assert.Contains("|Cohors I|Legio X|80|", Scene.Shown());
            EngineHost.Toggle(Scene.Find<Toggle>(view, "tglCenturyPeople"), true);
            Assert.Contains("|Marcus Petronius|", Scene.Shown());
        }
    }
}
