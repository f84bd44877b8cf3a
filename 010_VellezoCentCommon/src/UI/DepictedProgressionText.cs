/*
 * Shows a number as text, stepping it from lastValue toward the target over depictionDuration.
 * Each step rewrites the text through a formatter chosen in Awake. lastValue is the number
 * currently shown, so InstantSetValue and any interrupted animation both set where the next
 * animation starts.
 */
using System;
using System.Collections;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    public class DepictedProgressionText : DepictedProgressionControl
    {
        [SerializeField]
        private TMP_Text txtProgression;

        [SerializeField, Tooltip("Whether to show the plus sign before positive values")]
        private bool prependPlus;
        [SerializeField, Tooltip("Whether to the value is shown as an integer")]
        private bool showInteger;

        /// <summary>
        /// Assigned in Awake; either setter called before then finds it null.
        /// </summary>
        private Func<float, string> showValueFunc;
        private float lastValue;

        public override void InstantSetValue(float value)
        {
            txtProgression.SetText(showValueFunc(value));
            lastValue = value;
        }

        public override IEnumerator DepictCurrentValue(float value)
        {
            if (depictionProgressCoroutine != null)
            {
                StopCoroutine(depictionProgressCoroutine);
            }

            // Clamps only when the bounds differ. If InitInterval was never called, both are 0 and
            // targets pass unclamped. With bounds 0..10, a target of 12 becomes 10.
            if (!Mathf.Approximately(minValue, maxValue))
            {
                value = Mathf.Clamp(value, minValue, maxValue);
            }

            yield return depictionProgressCoroutine = StartCoroutine(DepictProgressionToValue(value));
        }

        private void Awake()
        {
            // With showInteger and prependPlus, 2.6 shows as "+3"; without showInteger it shows as
            // "2.6".
            showValueFunc = showInteger
                ? value => ReadableValue.NumberToString(Mathf.RoundToInt(value), prependPlus)
                : value => ReadableValue.ReadableGenericVal(value);
        }

        private IEnumerator DepictProgressionToValue(float value)
        {
            // Measured from the shown number, so a stopped animation resumes from where it
            // stopped.
            float depictionSpeed = Mathf.Abs(value - lastValue) / depictionDuration.Value;
            while (!Mathf.Approximately(lastValue, value))
            {
                lastValue = Mathf.MoveTowards(lastValue, value, depictionSpeed * Time.unscaledDeltaTime);
                txtProgression.SetText(showValueFunc(lastValue));
                yield return null;
            }
            // The text comes from the exact target, while lastValue keeps its last stepped value.
            txtProgression.SetText(showValueFunc(value));
            OnDepictionCompleted();
        }

        private void OnValidate()
        {
        }
    }
}
