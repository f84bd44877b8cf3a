/*
 * Drives a levelable controller over small progression tables and checks the level, current points
 * and points to the next level after gains, losses and direct level changes. It also checks the
 * level events and a display bound to the controller. Each table row gives the points needed to
 * leave that level.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Levelable.Records;
using Vellezo.Cent.Levelable.UI;
using Xunit;

namespace Cent.Tests.Levelable
{
    public class LevelableTests
    {
        /// <summary>A progression table asset: rows of (level, points to leave it).</summary>
        internal static ProgressionTable Table(params (int level, int points)[] rows)
        {
            // Rows become ProgressionTableLevel entries with their level and threshold set, in the
            // order given.
            return EngineHost.Asset<ProgressionTable>(t => EngineHost.Set(t, "levels",
                rows.Select(r => EngineHost.Set(EngineHost.Set(new ProgressionTableLevel(), "level", r.level), "pointsToNextLevel", r.points))));
        }

        [Fact]
        public void ExperienceClimbsAndFallsThroughTheTableWithEventsAndTheDisplayFollows()
        {
            EngineHost.Reset();
            var controller = LevelableControllerFactory.MakeLevelableController(Table((1, 100), (2, 150), (3, 200)), 1);
            int ups = 0, downs = 0;
            controller.LevelIncreased += (s, e) => ups++;
            controller.LevelDecreased += (s, e) => downs++;
            LevelableWrapperDisplay display = null;
            EngineHost.LoadObjects(() =>
            {
                display = new GameObject("Level").AddComponent<LevelableWrapperDisplay>();
                EngineHost.Set(display, "txtLevel", display.gameObject.AddComponent<TextMeshProUGUI>());
            });
            display.LoadLevelableWrapper(controller);

            // 130 passes level 1's threshold of 100, giving level 2 with 30 left over and one
            // level-up event.
            controller.ModifyXp(130);
            Assert.Equal((2, 30, 150, 1), (controller.GetLevel(), controller.GetCurrentXp(), controller.GetXpToNextLevel(), ups));
            Assert.Equal("2", EngineHost.Screen().Trim());

            // 30 - 50 drops below zero, so the controller falls to level 1 and the -20 comes off
            // that level's 100, leaving 80.
            controller.ModifyXp(-50);
            Assert.Equal((1, 80, 1), (controller.GetLevel(), controller.GetCurrentXp(), downs));
            Assert.Equal("1", EngineHost.Screen().Trim());
        }

        [Fact]
        public void TheEndsOfTheTableHoldTheGaugeAndASurplusCarriesOverSeveralLevels()
        {
            EngineHost.Reset();
            var table = Table((1, 100), (2, 150), (3, 200));
            var top = LevelableControllerFactory.MakeLevelableController(table, 3);
            top.ModifyXp(500);
            // At the top level a surplus stops at 199, one short of the last threshold of 200.
            Assert.Equal((3, 199, true), (top.GetLevel(), top.GetCurrentXp(), top.IsMaxLevel()));

            var bottom = LevelableControllerFactory.MakeLevelableController(table, 1);
            bottom.ModifyXp(-40);
            // At the bottom level a loss stops at 0.
            Assert.Equal((1, 0), (bottom.GetLevel(), bottom.GetCurrentXp()));

            // A saved record with points past two thresholds settles at the first check.
            var loaded = LevelableControllerFactory.MakeLevelableController(table, new LevelableStatRecord(1, 260));
            int ups = 0;
            loaded.LevelIncreased += (s, e) => ups++;
            // 260 pays 100 for level 1 and 150 for level 2, leaving 10 at level 3 with two
            // level-up events.
            loaded.ForceCheckXpForLevel();
            Assert.Equal((3, 10, 2), (loaded.GetLevel(), loaded.GetCurrentXp(), ups));
        }

        [Fact]
        public void DirectLevelChangesLeaveTheGaugeOneShortOfTheNewThresholdAndALevelUsesTheNearestLowerRow()
        {
            EngineHost.Reset();
            var controller = LevelableControllerFactory.MakeLevelableController(Table((1, 100), (2, 50), (5, 300)), 1);
            controller.ModifyXp(90);
            // A direct raise drops the 90 points and sets the gauge to 49, one short of level 2's
            // threshold of 50.
            controller.IncreaseLevelDirectly();
            Assert.Equal((2, 49), (controller.GetLevel(), controller.GetCurrentXp()));

            controller.IncreaseLevelDirectly();
            controller.IncreaseLevelDirectly();
            controller.IncreaseLevelDirectly();
            controller.ModifyXp(200);
            int ups = 0, downs = 0;
            controller.LevelIncreased += (s, e) => ups++;
            controller.LevelDecreased += (s, e) => downs++;
            // Events are counted only from here, so only the decrease is seen; level 4 has no row,
            // takes level 2's threshold of 50, and its gauge goes to 49.
            controller.DecreaseLevelDirectly();
            Assert.Equal((4, 49, 50, 0, 1), (controller.GetLevel(), controller.GetCurrentXp(), controller.GetXpToNextLevel(), ups, downs));
        }
    }
}
