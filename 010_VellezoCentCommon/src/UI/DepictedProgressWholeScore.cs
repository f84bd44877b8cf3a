/*
 * Shows a float value as a rounded whole number on a WholeScoreDisplay, either at once or by
 * counting from the last shown value to a new one. InitInterval passes the rounded range to the
 * display. DepictCurrentValue stops any count still running, clamps the target to the display's
 * MinValue and MaxValue, and waits on a new counting coroutine. lastValue holds the unrounded
 * position between calls, so an interrupted count resumes from where it stopped.
 */
using Vellezo.Cent.Common.General;
using System.Collections;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Displays the whole amount of a value score, whether positive or negative
    /// </summary>
    public class DepictedProgressWholeScore : DepictedProgressionControl
    {
        [SerializeField] private WholeScoreDisplay displayProgress;

        private float lastValue;

        public override void InitInterval(float allowedMin, float allowedMax)
        {
            base.InitInterval(allowedMin, allowedMax);
            displayProgress.InitRange(new MinMaxInt(Mathf.RoundToInt(allowedMin), Mathf.RoundToInt(allowedMax)));
        }

        public override void InstantSetValue(float value)
        {
            displayProgress.DisplayScore(Mathf.RoundToInt(value));
            // Keeps the unrounded value so the next animation starts from it.
            lastValue = value;
        }

        public override IEnumerator DepictCurrentValue(float value)
        {
            if(depictionProgressCoroutine != null)
            {
                // A stopped count never reaches OnDepictionCompleted.
                StopCoroutine(depictionProgressCoroutine);
            }

            float clampedValue = Mathf.Clamp(value, displayProgress.MinValue, displayProgress.MaxValue);
            yield return depictionProgressCoroutine = StartCoroutine(DepictProgressionToValue(clampedValue));
        }

        private IEnumerator DepictProgressionToValue(float value)
        {
            // Scales the speed so any distance takes depictionDuration.Value unscaled seconds,
            // e.g. 10 to 40 over 2 gives 15 per second.
            float depictionSpeed = Mathf.Abs(value - lastValue) / depictionDuration.Value;

            while (!Mathf.Approximately(lastValue, value))
            {
                // MoveTowards never overshoots, so the loop ends on the target; equal values skip
                // the loop.
                lastValue = Mathf.MoveTowards(lastValue, value, depictionSpeed * Time.unscaledDeltaTime);
                displayProgress.DisplayScore(Mathf.RoundToInt(lastValue));

                yield return null;
            }

            displayProgress.DisplayScore(Mathf.RoundToInt(value));
            OnDepictionCompleted();
        }

        private void OnValidate()
        {
        }
    }
}
