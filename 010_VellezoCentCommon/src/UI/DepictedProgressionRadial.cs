/*
 * Animates an Image's fill amount toward the target divided by maxValue, clamped to 0..1.
 * InitInterval must run first to set maxValue.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    public class DepictedProgressionRadial : DepictedProgressionControl
    {
        [SerializeField]
        private Image imgProgression;

        /// <summary>
        /// Raises DepictionCompleted once the fill reaches its target, like the slider and text
        /// controls.
        /// </summary>
        public override IEnumerator DepictCurrentValue(float value)
        {
            if(depictionProgressCoroutine != null)
            {
                // Stopping the previous run keeps a single animation on the fill. The stopped run
                // never raises DepictionCompleted.
                StopCoroutine(depictionProgressCoroutine);
            }
            // Yielding on the new coroutine lets a caller wait for the fill to arrive.
            yield return depictionProgressCoroutine = StartCoroutine(DepictProgressionToValue(value));
        }

        public override void InstantSetValue(float value)
        {
            imgProgression.fillAmount = CalculateFill(value);
        }

        private IEnumerator DepictProgressionToValue(float value)
        {

            float finalFill = CalculateFill(value);
            // Speed comes from the distance at the start, so every change takes about
            // depictionDuration. For example, moving from 0.2 to 0.8 over 2 s goes 0.3 per second.
            // Unscaled time keeps it moving while the game is paused.
            float fillSpeed = Mathf.Abs(finalFill - imgProgression.fillAmount) / depictionDuration.Value;
            while (!Mathf.Approximately(imgProgression.fillAmount, finalFill))
            {
                imgProgression.fillAmount = Mathf.MoveTowards(imgProgression.fillAmount, finalFill, fillSpeed * Time.unscaledDeltaTime);
                yield return null;
            }
            // The loop ends on approximate equality, so the exact target is set before completion
            // is raised.
            imgProgression.fillAmount = finalFill;
            OnDepictionCompleted();
        }

        private float CalculateFill(float value)
        {
            // For example, value 30 with maxValue 120 gives 0.25. Any value above maxValue gives a
            // full fill.
            return Mathf.Clamp01(value / maxValue);
        }

        protected override void OnValidation()
        {
            base.OnValidation();
        }
    }
}
