/*
 * Plays whole battles launched from Lua with the auto-clicking PlayUntil: a victory passing the
 * vow, opening hail, engagements and lulls to the enemy's rout and decorations; a flanked player's
 * effects display; and a defeat that ends the game. Each test builds the scene with its own
 * configuration changes and may shift a side's cohesion through Lua before launching. It
 * subscribes to the battle's events once Launch has set scene.Battle, then plays until a captured
 * result appears and checks it.
 */
using Cent.Tests.Items;
using PixelCrushers.DialogueSystem;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.CharacterSuperstructure.UI.Sacrifices;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.Engagement.UI;
using Vellezo.Cent.Combat.Formation.Goal;
using Vellezo.Cent.Combat.Formation.Throws;
using Vellezo.Cent.Combat.Formation.Throws.UI;
using Vellezo.Cent.Combat.Formation.UI.Battalions;
using Vellezo.Cent.Combat.UI.Effects;
using Xunit;
using static Cent.Tests.Battle.BattleScene;

namespace Cent.Tests.Battle
{
    public class BattleTests
    {
        [Fact]
        public void ABattleLaunchedFromLuaGoesFromTheVowThroughTheHailEngagementsAndLullsToTheEnemysRoutAndDecorations()
        {
            var scene = Build(b => b.With("allowVowSacrifice", true).With("canThrowPlayer", true).With("canThrowEnemy", true));
            Lua.Run("LessCohesionEnemy(20)");
            scene.Launch();
            // The Lua call made before Launch already shows in the launched battle: the enemy
            // starts 20 under its maximum cohesion.
            Assert.Equal(20, scene.Enemy.Battalion.BattalionStats.Cohesiveness.MaxCohesion - scene.Enemy.Battalion.BattalionStats.Cohesiveness.Cohesion);
            BattleGoalResult goal = null;
            bool finished = false;
            scene.Battle.GoalResultFinalized += (s, r) => goal = r;
            scene.Battle.BattleFinished += (s, e) => finished = true;

            // The vow screen is up right after Launch, before any play.
            var vow = View<VowSacrificeView>();
            EngineHost.Toggle(Get<Toggle>(vow, "tglYesVow"), true);
            EngineHost.Toggle(Get<Toggle>(vow, "tglSacrificeCheap"), true);
            EngineHost.Click(Get<Button>(vow, "btnDone"));
            Assert.NotNull(scene.Entities.GetPlayerAccessor().GetPendingSacrifice());

            // The same cohesion object is read again after the hail, so its drop measures the
            // hail's losses.
            var cohesion = scene.Enemy.Battalion.BattalionStats.Cohesiveness;
            int before = cohesion.Cohesion;
            Assert.True(PlayUntil(() => View<OpeningHailView>() != null));
            // The hail's model is reached through the private fields of the current engagement's
            // controller, so the close count covers the hail just shown.
            var hail = Get<OpeningHailModel>(Get<OpeningHailController>(Get<EngagementController>(scene.Battle, "currentEngagementController"), "openingHailController"), "model");
            int closes = 0;
            hail.CloseRequested += (s, e) => closes++;
            Assert.True(PlayUntil(() => View<OpeningHailView>() == null));
            Assert.True(cohesion.Cohesion < before, "the hail's losses");
            // A further Continue after the hail closed raises nothing.
            hail.Flow.Continue();
            Assert.Equal(1, closes);

            Assert.True(PlayUntil(() => finished));
            Assert.True(goal.EnemyRouted && goal.MinimumReached);
            // The player's corona needs the goal and no valor, per the catalog Build sets.
            Assert.Contains(scene.Entities.GetPlayerAccessor().GetDecorations().GetQuantities(), d => d.Decoration.Id == "corona");
            Assert.Equal(1, Wire.Asset<Shared.Narration>().Started);
            Assert.Null(View<Vellezo.Cent.Combat.Formation.UI.BattleViewContainer>());
        }

        [Fact]
        public void AFlankedFormationShowsItsEffectInTheEngagementAndTheEmptyStateOnceTheEngagementUnloadsIt()
        {
            var scene = Build(b => b.With("isFlankedPlayer", true));
            scene.Launch();
            Assert.True(PlayUntil(() => View<EngagementView>() != null));
            var view = View<EngagementView>();
            var noEffects = Get<TMP_Text>(Get<NoEffectsDisplay>(Get<EffectsDisplay>(Get<BattalionUI>(view, "battalionUIPlayer"), "effectsDisplay"), "noEffectsDisplay"), "txtNoEffects").gameObject;
            bool? emptyShown = null;
            // The snapshot is taken when the view asks to be destroyed, while its parts still
            // exist; it stays null until then.
            view.DestroyRequested += (s, e) => emptyShown = noEffects.activeSelf;
            // While the flanked effect is listed, the empty-state text stays hidden.
            Assert.False(noEffects.activeSelf);
            Assert.True(PlayUntil(() => emptyShown != null));
            Assert.True(emptyShown);
        }

        [Fact]
        public void AFormationRoutedOnThePlayersSideIsADefeatHisLeaderFallsAndTheGameIsLostWithoutDecorations()
        {
            var scene = Build();
            bool lost = false;
            Wire.Asset<Vellezo.Cent.Common.Management.GameLostBroadcaster>().GameLost += (s, e) => lost = true;
            // The player's cohesion is lowered by 38 before launch, which this test relies on for
            // his formation's rout.
            Lua.Run("LessCohesionPlayer(38)");
            scene.Launch();
            bool? gameOver = null;
            scene.Battle.BattleFinished += (s, e) => gameOver = e.IsGameOver;

            Assert.True(PlayUntil(() => gameOver != null));
            Assert.Equal((true, true), (gameOver, lost));
            Assert.False(scene.Entities.GetPlayerAccessor().GetCharacter().NonAbilityStats.Health.IsAlive);
            Assert.Empty(scene.Entities.GetPlayerAccessor().GetDecorations().GetQuantities());
            // With the defeat, the battle-end narration that Build configures is never started.
            Assert.Equal(0, Wire.Asset<Shared.Narration>().Started);
        }
    }
}
