/*
 * Animates a Slider toward a target clamped to the slider's own range. InitInterval copies the
 * bounds into the base fields and into the slider.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    public class DepictedProgressionSlider : DepictedProgressionControl
    {
        [SerializeField]
        private Slider sldProgression;

        public override void InitInterval(float allowedMin, float allowedMax)
        {
            base.InitInterval(allowedMin, allowedMax);
            sldProgression.minValue = allowedMin;
            sldProgression.maxValue = allowedMax;
        }

        public override IEnumerator DepictCurrentValue(float value)
        {
            if (depictionProgressCoroutine != null)
            {
                StopCoroutine(depictionProgressCoroutine);
            }
            // Targets outside the range stop at the bound. For a 0..100 slider, a target of 150
            // animates to 100.
            float valueClamped = Mathf.Clamp(value, sldProgression.minValue, sldProgression.maxValue);
            yield return depictionProgressCoroutine = StartCoroutine(DepictProgressionToValue(valueClamped));
        }

        public override void InstantSetValue(float value)
        {
            sldProgression.value = Mathf.Clamp(value, sldProgression.minValue, sldProgression.maxValue);
        }

        private IEnumerator DepictProgressionToValue(float value)
        {
            // Distance divided by duration, so a 20-point change over 2 s moves 10 per second.
            // Unscaled time keeps it running during a pause.
            float depictionSpeed = Mathf.Abs(value - sldProgression.value) / depictionDuration.Value;
            while (!Mathf.Approximately(sldProgression.value, value))
            {
                sldProgression.value = Mathf.MoveTowards(sldProgression.value, value, depictionSpeed * Time.unscaledDeltaTime);
                yield return null;
            }

            // Snaps to the exact target, because the loop stops once the value is approximately
            // equal.
            sldProgression.value = value;
            OnDepictionCompleted();
        }

        protected override void OnValidation()
        {
            base.OnValidation();
        }
    }
}
