/*
 * Plays a one-turn camp to its end and checks the reckoning. The player's and troop's training is
 * regulated, and the single turn is passed. The test checks the quality scores, then that ending
 * the camp turns a tenth of each score into Caesar's opinion and resets the scores. Finally it
 * checks that closing the reckoning requests the Interlude scene with no errors logged.
 */
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Camp.Training.Progress;
using Vellezo.Cent.Camp.Training.Reckoning.UI;
using Vellezo.Cent.Camp.Training.UI;
using Xunit;

namespace Cent.Tests.Camp
{
    public class CampEndTests
    {
        [Fact]
        public void AtTheEndTheActivitiesAreReckonedIntoCaesarsOpinionAndTheInterludeIsRequested()
        {
            EngineHost.Reset();
            // A single turn with a chore progress step of 10, so each intensity point is worth 10.
            var s = CampScene.Make(turns: c => new[] { c.Turn() }, configure: c => Wire.Asset<ChoreProgress>().With("step", 10));
            var main = s.OpenTraining();
            var player = EngineHost.All<TrainingSelectionViewPlayer>().Single();
            CampScene.Regulate(player, "regulatorSword", 2);
            CampScene.Regulate(player, "regulatorAdministration", 2);
            EngineHost.Toggle(main.transform.Find("tabber/tglTroop").GetComponent<Toggle>(), true);
            var troop = EngineHost.All<TrainingSelectionViewTroop>().Single();
            CampScene.Regulate(troop, "regulatorSword", 2);
            CampScene.Regulate(troop, "regulatorOtherDuties", 2);
            CampScene.Click(main, "btnClose");
            var caesar = s.World.Player.GetOpinions().Caesar;
            int opinion = caesar.GetCurrentXp();
            // The end-camp button stays hidden while the turn has not been passed.
            Assert.False(s.View.transform.Find("btnEndCamp").gameObject.activeSelf);

            CampTurnTests.NextTurn(s);
            // After the only turn, the next-turn button hides.
            Assert.False(s.View.transform.Find("nextTurn/btnNextTurn").gameObject.activeSelf);
            // Administration 2 x 10 + 1 by rank - 2 of decay, duties 2 x 10 - 2: a tenth of each, rounded down, for Caesar.
            Assert.Equal((19, 18), (s.Player.AdministrationQuality.Score, s.Troop.DutiesQuality.Score));
            CampScene.Click(s.View, "btnEndCamp");
            var reckoning = EngineHost.All<ActivitiesReckoningView>().Single();
            Assert.True(EngineHost.RunUntil(() => reckoning.transform.Find("btnClose").GetComponent<Button>().interactable));
            // Traced: 19 / 10 and 18 / 10 each round down to 1, so Caesar gains 2, and both scores
            // are reset to 0.
            Assert.Equal((opinion + 2, 0, 0), (caesar.GetCurrentXp(), s.Player.AdministrationQuality.Score, s.Troop.DutiesQuality.Score));
            // No scene is requested while the reckoning is still open.
            Assert.Null(s.Requested);

            CampScene.Click(reckoning, "btnClose");
            Assert.True(EngineHost.RunUntil(() => s.Requested != null));
            Assert.Equal("Interlude", s.Requested);
            Assert.Empty(s.Errors);
        }
    }
}
