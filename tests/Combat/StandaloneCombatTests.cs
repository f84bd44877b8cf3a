/*
 * Drives a standalone combat scene by clicking its shown choices, then checks the result against
 * the combat log, the fighters' stats and the screen text. Param reads the last number logged for
 * a key, and Preview reads the signed modifier shown under a choice. That lets the assertions
 * compare state with what the game itself printed instead of with fixed numbers. Each test builds
 * its scene with CombatScene.Make, configures it before Start, and ends by asserting that no
 * errors were logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Cent.Tests.Items;
using UnityEngine;
using Vellezo.Cent.Combat.AI.Conducts;
using Vellezo.Cent.Combat.Scripted;
using Vellezo.Cent.Combat.UI;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Modal.Alerts;
using Xunit;

namespace Cent.Tests.Combat
{
    public class StandaloneCombatTests
    {
        /// <summary>The number a log line gives for a parameter (PARAM=value).</summary>
        internal static int Param(string log, string name) => int.Parse(Regex.Matches(log, name + @"=([-+]?\d+)").Last().Groups[1].Value);

        /// <summary>The modifier previewed under a shown choice.</summary>
        internal static int Preview(string choice)
        {
            // Trims every screen line so the prefix and pattern checks below are not thrown off by
            // indentation.
            var lines = EngineHost.Screen().Split('\n').Select(l => l.Trim()).ToList();
            // Finds the line that starts with the bracketed choice, then returns the first later
            // line that holds only a sign and digits; for lines "[Torso]", "+20", "[Neck]", "-10"
            // the result is 20, and a choice not on screen makes First throw.
            return int.Parse(lines.SkipWhile(l => !l.StartsWith("[" + choice + "]")).Skip(1).First(l => Regex.IsMatch(l, @"^[-+]\d+$")));
        }

        [Fact]
        public void ThePlayerStrikesThroughTheActionChoiceWithRollWoundAndMessagesUntilTheEnemyFallsAndTheScreenCloses()
        {
            var scene = CombatScene.Make();
            // Assigned before Start, so the fixed pair is already in place when combat begins.
            scene.Rolls.Always = (90, 10);
            scene.Start();
            var gaul = scene.Enemy();
            // The enemy starts at 80 health; the damage check below subtracts from this value.
            Assert.Equal(("Gaul", 80), (gaul.Name, gaul.NonAbilityStats.Health.CurrentHealth));

            CombatScene.Click("Close in");
            CombatScene.Click("Strike");
            // Compares the two previews instead of fixed values, so only the 30-point gap between
            // Torso and Neck is pinned.
            Assert.Equal(30, Preview("Torso") - Preview("Neck"));
            CombatScene.Click("Torso");
            // Steps the engine until the log holds the damage key, because the strike resolves
            // over several frames after the click.
            EngineHost.RunUntil(() => CombatScene.Log().Contains("logDamage"));
            string log = CombatScene.Log();
            Assert.Contains("PERFORMER=Marcus Iunius Brutus DEFENDER=Gaul BODY_PART=Torso", log);
            // Health must have dropped from 80 by the logged DAMAGE and stance from 100 by the
            // logged STANCE; with DAMAGE=12 and STANCE=5 the expected pair is (68, 95).
            Assert.Equal((80 - Param(log, "DAMAGE"), 100 - Param(log, "STANCE")), (gaul.NonAbilityStats.Health.CurrentHealth, gaul.NonAbilityStats.Stance.CurrentStance));

            scene.StrikeUntilOver();
            Assert.True(scene.End.KoTracker.AllEnemiesKo);
            // One more frame is needed after the last enemy falls before every CombatUI is gone.
            EngineHost.Frame();
            Assert.Empty(EngineHost.All<CombatUI>());
            Assert.Empty(scene.Errors);
        }

        [Fact]
        public void TheEnemyAIRunsTheActionItWeighsHeaviestAgainstThePlayer()
        {
            var scene = CombatScene.Make();
            // Replaces the enemy's normalFeintConduct with a TypicalActionConduct set to these two
            // values; the assertions below expect that enemy turn to log logOvercomeResRoll and to
            // cost the player stance but no health.
            scene.Ai.With("normalFeintConduct", Saved.Own<TypicalActionConduct>(c => c.With("enemyStanceOptimal", 100).With("fullStanceEnemyWeight", 90)));
            scene.Rolls.Always = (90, 10);
            scene.Start();
            CombatScene.Click("Close in");
            CombatScene.Click("Strike");
            CombatScene.Click("Torso");
            // Runs the enemy's turn after the player's Torso strike.
            scene.NextTurn();

            string log = CombatScene.Log();
            // Cuts the log at the enemy's first entry so that Param reads the enemy's numbers, not
            // the player's; if Gaul never acts, IndexOf gives -1 and Substring throws.
            string enemyTurn = log.Substring(log.IndexOf("PERFORMER=Gaul"));
            Assert.Contains("logOvercomeResRoll", enemyTurn);
            var stats = scene.Player.NonAbilityStats;
            Assert.Equal((100, 100 - Param(enemyTurn, "STANCE")), (stats.Health.CurrentHealth, stats.Stance.CurrentStance));
            Assert.Empty(scene.Errors);
        }

        [Fact]
        public void AScriptedIncidentBringsAnEnemyWithItsAlertAndAFallenEnemyIsReplacedFromTheWaitingLineAtTheNextRound()
        {
            var scene = CombatScene.Make(enemies: 3);
            // One scripted incident for round 1 that shows the "reinforcements" alert and spawns
            // an enemy when its enemy condition holds.
            scene.Standalone.With("scriptedIncidents", new[] { Saved.Own<CombatScriptedIncident>(i => i.With("round", 1).With("alertMessage", new LocalizableText("reinforcements"))
                .With("executor", Saved.Own<IncidentExecutorSpawnEnemy>()).With("condition", Saved.Own<IncidentConditionEnemies>())) });
            var alerts = new List<string>();
            EventHandler<AlertEventArgs> alerted = (s, e) => alerts.Add(e.Message);
            // AlertDispatcher.MessageDispatched is static, so the handler is removed again once
            // the alert has been checked.
            AlertDispatcher.MessageDispatched += alerted;
            scene.Rolls.Always = (90, 10);
            scene.Start();
            // Counts living enemy fighters that some FighterUI currently shows, so enemies still
            // waiting off the field are not counted.
            int Enemies() => EngineHost.All<FighterUI>().Select(u => u.CurrentFighter).Count(f => f != null && !f.Side.IsPlayerSide && f.Character.NonAbilityStats.Health.IsAlive);
            Assert.Equal(1, Enemies());

            CombatScene.Click("Close in");
            CombatScene.Click("Strike");
            AlertDispatcher.MessageDispatched -= alerted;
            Assert.Equal(new[] { "reinforcements" }, alerts);
            // The spawn happens during the Strike step, before the Torso click: two enemies are on
            // the field and the round is still 1.
            Assert.Equal((2, 1), (Enemies(), scene.Combat.CurrentRound));
            CombatScene.Click("Torso");
            // Steps until either an enemy is knocked out or the Strike choice is back on screen,
            // and returns true only in the first case.
            bool Ko() => EngineHost.RunUntil(() => scene.Combat.KoEnemies > 0 || EngineHost.Screen().Contains("[Strike]")) && scene.Combat.KoEnemies > 0;
            // Keeps striking the torso until a knockout happens, however many rounds that takes.
            while (!Ko())
            {
                CombatScene.Click("Strike");
                CombatScene.Click("Torso");
            }
            int round = scene.Combat.CurrentRound;
            Assert.Equal(1, Enemies());
            // The fallen enemy is gone, one remains, and HasMoreEnemies is already false before
            // the replacement appears.
            Assert.False(scene.Combat.HasMoreEnemies);
            // The replacement arrives only with the next round, and the round counter rises by
            // exactly one.
            Assert.True(EngineHost.RunUntil(() => Enemies() == 2));
            Assert.Equal(round + 1, scene.Combat.CurrentRound);
            Assert.Empty(scene.Errors);
        }
    }
}
