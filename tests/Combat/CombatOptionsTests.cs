/*
 * Checks that the stored combat speed and the hide-rolls option change how the player's strike is
 * depicted, by timing one strike under each setting.
 */
using System.Linq;
using UnityEngine;
using Vellezo.Cent.Combat.UI.Messages;
using Xunit;

namespace Cent.Tests.Combat
{
    public class CombatOptionsTests
    {
        /// <summary>How long the player's strike takes to depict, and whether its roll was animated, under the stored options.</summary>
        private static (float seconds, bool rollShown) Strike(float speed, bool hideRolls)
        {
            var scene = CombatScene.Make();
            // The options are read from PlayerPrefs, so they are set before the scene starts.
            PlayerPrefs.SetFloat("combatSpeed", speed);
            PlayerPrefs.SetInt("hideAnimatedRolls", hideRolls ? 1 : 0);
            scene.Rolls.Always = (90, 10);
            scene.Start();
            CombatScene.Click("Close in");
            CombatScene.Click("Strike");
            CombatScene.Click("Torso");
            float start = Time.time;
            bool rollShown = false;
            var health = scene.Enemy().NonAbilityStats.Health;
            // Runs frames until the enemy is wounded, noting any quick-roll message seen on the
            // way; the elapsed game time is the depiction's length.
            EngineHost.RunUntil(() =>
            {
                rollShown |= EngineHost.All<QuickRollMessage>().Any();
                return health.IsWounded;
            });
            return (Time.time - start, rollShown);
        }

        [Fact]
        public void TheStoredCombatSpeedShortensTheDepictionAndHiddenRollsAreNotAnimated()
        {
            var normal = Strike(1, false);
            var fast = Strike(2, false);
            var hidden = Strike(1, true);
            Assert.True(normal.rollShown && fast.rollShown && !hidden.rollShown);
            // Doubling the speed should roughly halve the time, within 45 to 55 percent.
            Assert.InRange(fast.seconds / normal.seconds, 0.45f, 0.55f);
            Assert.True(hidden.seconds < normal.seconds);
        }
    }
}
