/*
 * Checks how a standalone combat ends in three outcomes: a victory, the player's fall and a
 * round-limit timeout. It covers the report screen, the valor expectations and the combat
 * variables saved afterwards. It also checks whether closing the report starts the end narration
 * or loses the game.
 */
using System.Linq;
using Cent.Tests.Items;
using UnityEngine;
using Xunit;

namespace Cent.Tests.Combat
{
    public class PostCombatTests
    {
        [Fact]
        public void AfterAVictoryTheReportShowsPerformanceAndValorThenValorDeedsKosAndVarsAreKeptAndTheEndNarrationStarts()
        {
            var scene = CombatScene.Make();
            scene.Standalone.With("maxRounds", 5);
            scene.Rolls.Always = (90, 10);
            // Asks for 5 expectations, so their valor consequence can be checked here and on the
            // timeout.
            var process = scene.Start(expectations: 5);
            CombatScene.Click("Close in");
            scene.StrikeUntilOver();
            // The enemy falls in the last allowed round: the valor expected and not met costs nothing, as the combat did not time out.
            Assert.Equal((5, 0), (scene.End.Rounds, scene.End.ExpectationsConsequence.ValorChange));

            var player = scene.Entities.GetPlayerAccessor();
            int valor = player.GetTraits().Valor.GetCurrentXp();
            Assert.True(valor > 0);
            var lines = EngineHost.Screen().Split('\n').Select(l => l.Trim()).ToList();
            // The report's first lines are the player's name, a 10, the valor gained and the
            // enemy's name.
            Assert.Equal(new[] { "Marcus Iunius Brutus", "10", valor.ToString(), "Gaul" }, lines.Take(4));
            Assert.Contains("triumph", lines);
            Assert.Single(player.GetWoundedEnemies().GetAsCollection());
            Assert.Equal(10, scene.Player.NonAbilityStats.Morale.Impetus);
            // The variables record that all enemies fell, one enemy and no ally was knocked out,
            // one was killed by the player, and the round count.
            Assert.Equal((true, 1, 0, 1, scene.End.Rounds), (scene.Vars.CombatLastAllDefeated, scene.Vars.CombatLastKoEnemies, scene.Vars.CombatLastKoAllies,
                scene.Vars.CombatLastKilledByPlayer, scene.Vars.CombatLastRounds));

            // The end narration waits until the report is closed.
            Assert.Equal(0, scene.Narration.Started);
            CombatScene.Click("btnClose");
            Assert.True(EngineHost.RunUntil(() => scene.Narration.Started == 1));
            Assert.Empty(scene.Errors);
        }

        [Fact]
        public void WhenThePlayerFallsTheGameIsLostAndNoEndNarrationStarts()
        {
            var scene = CombatScene.Make();
            scene.Rolls.Always = (90, 10);
            // With 95 health lost before the start, the player falls while the enemy stays up, as
            // the knock-out counts below show.
            scene.Player.NonAbilityStats.Health.LoseHealth(95, null);
            bool lost = false;
            scene.GameLost.GameLost += (s, e) => lost = true;
            scene.Start();
            CombatScene.Click("Close in");
            scene.StrikeUntilOver();

            Assert.False(scene.End.KoTracker.AllEnemiesKo);
            Assert.Equal((false, 0, 1), (scene.Vars.CombatLastAllDefeated, scene.Vars.CombatLastKoEnemies, scene.Vars.CombatLastKoAllies));
            CombatScene.Click("btnClose");
            Assert.True(EngineHost.RunUntil(() => lost));
            // Runs 100 more frames so a late narration start would show; none starts.
            EngineHost.Frame(100);
            Assert.Equal(0, scene.Narration.Started);
            Assert.Empty(scene.Errors);
        }

        [Fact]
        public void ACombatReachingItsRoundLimitEndsUndecidedAndGoesOnToTheEndNarration()
        {
            var scene = CombatScene.Make();
            scene.Standalone.With("maxRounds", 2);
            // With the rolls reversed, no fighter is knocked out within the two allowed rounds.
            scene.Rolls.Always = (10, 90);
            scene.Start(expectations: 5);
            CombatScene.Click("Close in");
            scene.StrikeUntilOver();

            // The unmet expectations cost their valor on a timeout.
            Assert.Equal((2, 0, -5), (scene.End.Rounds, scene.End.KoTracker.KoFighters.Count, scene.End.ExpectationsConsequence.ValorChange));
            // A timeout counts as not all defeated and still records its 2 rounds.
            Assert.Equal((false, 2), (scene.Vars.CombatLastAllDefeated, scene.Vars.CombatLastRounds));
            CombatScene.Click("btnClose");
            Assert.True(EngineHost.RunUntil(() => scene.Narration.Started == 1));
            Assert.Empty(scene.Errors);
        }
    }
}
