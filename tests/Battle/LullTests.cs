/*
 * Plays a battle whose lull lasts 2 with a single double-lull interval of 1. It checks that the
 * first lull costs cohesion for rotating, rests the battalion and changes the front line, and that
 * encouraging raises impetus. It then checks that the second lull of the double keeps the lines
 * and does not add to the lull count.
 */
using System.Linq;
using Cent.Tests.Items;
using UnityEngine;
using Vellezo.Cent.Combat.Formation.Engagement.UI;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.Combat.Formation.Lull.UI;
using Vellezo.Cent.Common.General;
using Xunit;
using static Cent.Tests.Battle.BattleScene;

namespace Cent.Tests.Battle
{
    public class LullTests
    {
        [Fact]
        public void ALullRestsAndRotatesThenThePlayerEncouragesAndTheSecondOfADoubleLullKeepsTheLinesAndItsNumber()
        {
            var scene = Build(b => b.With("duration", 2));
            Wire.Asset<DoubleLullConfiguration>(c => c.With("intervals", new[] { new MinMaxInt(1, 1) }));
            scene.Launch();
            var battalion = scene.Player.Battalion;
            var stats = battalion.BattalionStats.Cohesiveness;
            // Waits until the engagement view shows its disengage image, just before the lull
            // starts.
            Assert.True(PlayUntil(() => View<EngagementView>() != null && Get<UnityEngine.UI.Image>(View<EngagementView>(), "imgDisengage").gameObject.activeSelf));
            // Impetus is lowered to minus 10 so that the rise from encouraging can be seen.
            battalion.Unit.Morale.Impetus = -10;
            // Cohesion, fatigue and the front line are recorded before the lull to compare with
            // afterwards.
            int cohesion = stats.Cohesion, fatigue = battalion.Unit.Fatigue.CurrentFatigue;
            var firstLine = scene.Player.GetFirstLiners(false).ToList();

            Assert.True(PlayUntil(() => View<LullView>() != null));
            // Discipline 40 loses 4 by rotating: between the middle loss 4 at 50 and the worst 6.
            Assert.Equal((cohesion - 4, true), (stats.Cohesion, battalion.FreshlyRotated));
            Assert.True(battalion.Unit.Fatigue.CurrentFatigue < fatigue, "rested");
            // Rotation brings other men to the front.
            Assert.NotEqual(firstLine, scene.Player.GetFirstLiners(false));
            EngineHost.Click(Button<SelectableStepContainer>("btnEncourage"));
            Assert.True(battalion.Unit.Morale.Impetus > -10);

            firstLine = scene.Player.GetFirstLiners(false).ToList();
            EngineHost.Click(Button<LullView>("btnClose"));
            // The active warning of the second lull is the point at which lines and the count are
            // compared.
            Assert.True(PlayUntil(() => EngineHost.All<BisWarningContainer>().Any(w => w.isActiveAndEnabled)));
            Assert.Equal(1, scene.Battle.LullCount);
            // The second lull does not rotate again, so the front line is the one recorded after
            // the first lull.
            Assert.Equal(firstLine, scene.Player.GetFirstLiners(false).ToList());
        }
    }
}
