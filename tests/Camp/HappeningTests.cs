/*
 * Tests happenings on a two-turn camp: a fixed "council" narrative on the first turn and a random
 * cluster of "feast" (which cannot happen) and "palisade" (a building) on the second. It clicks
 * the camp's notice buttons, counts each narration's starts through CampScene.Narrations and
 * checks that the next-turn button unlocks once the fixed happening is done. It also checks that
 * the drawn non-repeatable happening is recorded by the random tracker.
 */
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using UnityEngine;
using Vellezo.Cent.Camp.Happenings;
using Xunit;

namespace Cent.Tests.Camp
{
    public class HappeningTests
    {
        /// <summary>
        /// A notice counts as shown when its button's game object is active.
        /// </summary>
        private static bool Notice(CampScene s, string button) => s.View.transform.Find("interactableNotices/" + button).gameObject.activeSelf;

        [Fact]
        public void AFixedAndARandomHappeningAreLaunchedFromTheCampNotices()
        {
            EngineHost.Reset();
            var s = CampScene.Make(turns: c =>
            {
                var council = c.Happening("council", c.Narrative);
                var feast = c.Happening("feast", c.Narrative, false);
                var palisade = c.Happening("palisade", c.Building);
                var cluster = Wire.New<RandomHappeningCluster>(r => r.With("availableHappenings", new[] { feast, palisade }
                    .Select(h => Wire.New<RandomHappening>(x => x.With("happening", h)))));
                return new[] { c.Turn().With("fixedHappening", council), c.Turn().With("randomHappenings", cluster) };
            });
            CampTurnTests.FillSlots(s);
            Assert.True(Notice(s, "btnGoToHappening"));
            // With the slots filled, the next-turn button still stays off while the fixed
            // happening waits.
            Assert.Contains("[btnNextTurn] (off)", EngineHost.Screen());

            CampScene.Click(s.View, "interactableNotices/btnGoToHappening");
            Assert.Equal(1, s.Narrations["council"].Started);
            Assert.False(Notice(s, "btnGoToHappening"));
            Assert.DoesNotContain("[btnNextTurn] (off)", EngineHost.Screen());

            // The feast can't happen, so the palisade is drawn: a building happening, used once only.
            CampTurnTests.NextTurn(s);
            Assert.True(Notice(s, "btnGoToBuilding"));
            Assert.False(Notice(s, "btnGoToHappening"));
            CampScene.Click(s.View, "interactableNotices/btnGoToBuilding");
            Assert.Equal((0, 1), (s.Narrations["feast"].Started, s.Narrations["palisade"].Started));
            Assert.False(Notice(s, "btnGoToBuilding"));
            // The palisade drawn from the cluster is listed as used, which is what keeps it from
            // being drawn again.
            Assert.Equal(new[] { "palisade" }, s.Happenings.GetRandomTracker().UsedNonRepeatable);
            Assert.Empty(s.Errors);
        }
    }
}
