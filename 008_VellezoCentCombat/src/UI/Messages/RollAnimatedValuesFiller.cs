/*
 * Animates the numbers in a roll message: while the roll lasts it shows a fresh random value every
 * frame, or the pause text when time is stopped, and then settles on the real roll. The active
 * roll also updates the total, while the difficulty roll only sets its value.
 */
using System;
using System.Collections;

using UnityEngine;

using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.UI.Messages
{
    public class RollAnimatedValuesFiller : MonoBehaviour
    {
        public IEnumerator ActiveRoll(QuickRollMessage rollMessage, int activeRoll, float duration)
        {
            Action<IRandom> simulateActiveRoll = random =>
            {
                rollMessage.SetActiveRoll(random.RollInterval(1, 100));
            };

            Action pauseRoll = () =>
            {
                rollMessage.PauseActiveRoll();
            };

            yield return StartCoroutine(Rolling(simulateActiveRoll, pauseRoll, duration));

            rollMessage.SetActiveRoll(activeRoll);
            rollMessage.SetActiveTotal(activeRoll);
        }

        public IEnumerator DifficultyRoll(QuickRollMessage rollMessage, int antagonistRoll, float duration)
        {
            Action<IRandom> simulateAntagonistRoll = random =>
            {
                rollMessage.SetAntagonistRoll(random.RollInterval(1, 100));
            };

            Action pauseRoll = () =>
            {
                rollMessage.PauseAntagonistRoll();
            };

            yield return StartCoroutine(Rolling(simulateAntagonistRoll, pauseRoll, duration));

            rollMessage.SetAntagonistRoll(antagonistRoll);
        }

        private IEnumerator Rolling(Action<IRandom> simulateRolling, Action pauseRoll, float duration)
        {
            IRandom random = RandomLocator.RandomGenerator;

            float elapsed = 0;

            // Because of this one-frame wait, a duration of 0 or less skips the random phase and
            // ends after a single frame.
            yield return null;

            while (elapsed < duration)
            {
                // While paused, elapsed does not advance, so paused time is not counted. For
                // example, a 1-second roll at 60 frames per second takes about 60 unpaused frames.
                if (Time.timeScale == 0)
                {
                    pauseRoll();
                    yield return null;
                }
                else
                {
                    simulateRolling(random);
                    elapsed += Time.deltaTime;
                    yield return null;
                }
            }
        }
    }
}
