/*
 * Tests combat actions in a fresh CombatScene whose dice are rigged. Rolls.Always fixes every roll
 * to an (active, antagonist) pair of totals, so outcomes are known in advance. The tests press
 * buttons and toggles through CombatScene's Click and Choose, and run the engine until a log line
 * or a stat change appears. They check stance, wounds and targeting against the scene's configured
 * numbers. Preview and Param come from the statically imported StandaloneCombatTests. Each test
 * ends by asserting that nothing was logged as an error.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.UI;
using Vellezo.Cent.Combat.UI.Targeting;
using Xunit;
using static Cent.Tests.Combat.StandaloneCombatTests;

namespace Cent.Tests.Combat
{
    public class ActionRulesTests
    {
        /// <summary>The log written since the given length of it.</summary>
        private static string LogAfter(ref int seen)
        {
            string log = CombatScene.Log();
            string added = log.Substring(seen);
            seen = log.Length;
            return added;
        }

        [Fact]
        public void AFeintThatOvercomesTheResistanceTakesStanceAndAMissedStrikeCostsTheAttackerStance()
        {
            var scene = CombatScene.Make();
            // Every roll comes out as 90 for the active side against 10 for the antagonist, until
            // the test changes it.
            scene.Rolls.Always = (90, 10);
            scene.Start();
            var gaul = scene.Enemy().NonAbilityStats.Stance;
            var player = scene.Player.NonAbilityStats.Stance;
            int seen = 0;
            CombatScene.Click("Close in");
            CombatScene.Click("Feint");
            // The Bluff sub-action carries a +10 roll modifier and Normal feint carries 0, so
            // their previews differ by exactly 10.
            Assert.Equal(10, Preview("Bluff") - Preview("Normal feint"));
            CombatScene.Click("Normal feint");
            EngineHost.RunUntil(() => CombatScene.Log().Contains("logOvercomeResRoll"));
            string feint = LogAfter(ref seen);
            Assert.Contains("logOvercomeResRoll", feint);
            // The Gaul starts at a stance of 100. What it lost is read from the STANCE value that
            // the test localizer writes into the feint's log line.
            Assert.Equal(100 - Param(feint, "STANCE"), gaul.CurrentStance);

            CombatScene.Click("Strike");
            int before = player.CurrentStance;
            // The offset is moved to the end of the log. The dice are flipped to (10, 90) before
            // the body part is chosen, so this strike is resolved as a miss.
            seen = CombatScene.Log().Length;
            scene.Rolls.Always = (10, 90);
            CombatScene.Click("Torso");
            EngineHost.RunUntil(() => CombatScene.Log().Length > seen && player.CurrentStance < before);
            // The missed strike must cost the player between 1 and 10 stance.
            Assert.InRange(before - player.CurrentStance, 1, 10);
            Assert.Empty(scene.Errors);
        }

        [Fact]
        public void AFighterLackingStanceRecoversItUndisturbedAndTricksAnEnemyStandingBetterOutOfSome()
        {
            var scene = CombatScene.Make();
            scene.Rolls.Always = (90, 10);
            var stance = scene.Player.NonAbilityStats.Stance;
            // Stance is lowered to 50 before the combat starts, so the player begins short of full
            // stance.
            stance.CurrentStance = 50;
            scene.Start();
            CombatScene.Click("Close in");
            CombatScene.Click("Recover");
            EngineHost.RunUntil(() => stance.CurrentStance > 50);
            // An undisturbed recovery adds the configured base of 20, plus (50 - 1) / 2 = 24, for
            // 94 in all.
            Assert.Equal(50 + 20 + (50 - 1) / 2, stance.CurrentStance);
            scene.NextTurn();
            var gaul = scene.Enemy().NonAbilityStats.Stance;
            int before = stance.CurrentStance;
            Assert.True(before < gaul.CurrentStance);
            CombatScene.Click("Trick");
            EngineHost.RunUntil(() => gaul.CurrentStance < 100);
            // The trick takes the configured base of 10 plus 50 / 10 = 5 from the Gaul, leaving
            // 85. The player regains the configured 10.
            Assert.Equal((100 - 10 - 50 / 10, before + 10), (gaul.CurrentStance, stance.CurrentStance));
            Assert.Empty(scene.Errors);
        }

        [Fact]
        public void AFailedTrickIsShownDefendedByItsTarget()
        {
            var scene = CombatScene.Make();
            // Reversed dice (10 against 90) make the trick fail.
            scene.Rolls.Always = (10, 90);
            scene.Player.NonAbilityStats.Stance.CurrentStance = 50;
            scene.Start();
            CombatScene.Click("Close in");
            var defenders = new List<bool>();
            // Hooks the defended event on every shown fighter and records whether each defender is
            // on the player's side.
            foreach (var f in EngineHost.All<FighterUI>().Select(u => u.CurrentFighter).Where(f => f != null))
            {
                f.DepictionSignaller.FeintVictimDefended += (s, e) => defenders.Add(f.Side.IsPlayerSide);
            }
            CombatScene.Click("Trick");
            EngineHost.RunUntil(() => defenders.Count > 0);
            // Only one defence is recorded, by the enemy, who was the target of the trick.
            Assert.Equal(new[] { false }, defenders);
            Assert.Empty(scene.Errors);
        }

        [Fact]
        public void TheChosenAttitudeAndTargetChangeThePreviewAndWhoIsStruck()
        {
            // Two enemies, both placed in the first line, so both are offered as targets.
            var scene = CombatScene.Make(enemies: 2, firstLine: 2);
            scene.Rolls.Always = (90, 10);
            scene.Start();
            CombatScene.Click("Close in");
            CombatScene.Click("Strike");
            int normal = Preview("Torso");
            // Forceful carries an attack modifier of 10, so the torso preview rises by 10.
            CombatScene.Choose("Forceful");
            Assert.Equal(10, Preview("Torso") - normal);
            CombatScene.Click("btnCancel");
            // Chooses the second shown target toggle, so the strike must wound only the second
            // enemy.
            CombatScene.Choose("target", 1);
            CombatScene.Click("Strike");
            CombatScene.Click("Torso");
            var enemies = EngineHost.All<FighterUI>().Select(u => u.CurrentFighter).Where(f => f != null && !f.Side.IsPlayerSide).ToList();
            var healths = enemies.Select(f => f.Character.NonAbilityStats.Health).ToList();
            EngineHost.RunUntil(() => healths.Any(h => h.IsWounded));
            Assert.Equal((false, true), (healths[0].IsWounded, healths[1].IsWounded));

            var group = EngineHost.All<TargetSelectionGroup>().Single();
            // Starts as the second enemy, so the final assertion passes only if the group raises
            // TargetSelected with the first enemy.
            IFighter forwarded = enemies[1];
            group.TargetSelected += (s, e) => forwarded = e.Target;
            // Keeps striking the second enemy while it lives. Each pass waits until it falls or
            // the Strike button is offered again, and a timed-out wait also ends the loop.
            while (EngineHost.RunUntil(() => !healths[1].IsAlive || EngineHost.Screen().Contains("[Strike]")) && healths[1].IsAlive)
            {
                CombatScene.Click("Strike");
                CombatScene.Click("Torso");
            }
            // Once the second enemy is down, the group must move its current target to the
            // remaining enemy on its own.
            EngineHost.RunUntil(() => group.CurrentTarget == enemies[0]);
            Assert.Equal((enemies[0], enemies[0]), (group.CurrentTarget, forwarded));
            Assert.Empty(scene.Errors);
        }
    }
}
