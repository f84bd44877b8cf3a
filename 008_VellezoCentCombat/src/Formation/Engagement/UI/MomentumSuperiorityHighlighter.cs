/*
 * Animates a Momentum text between its normal look and a highlighted colour and scale. Highlight
 * and ToNormal each stop any running transition and start a coroutine that moves the scale and RGB
 * channels toward the target at a speed set by the remaining scale distance. At the end the exact
 * target values are applied.
 */
using Vellezo.Cent.Common.General;
using System.Collections;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.UI
{
    public class MomentumSuperiorityHighlighter : MonoBehaviour
    {
        [SerializeField] [Tooltip("The Momentum panel to highlight")]
        TMP_Text txtMomentumValue = default;
        [SerializeField] private SharedColor highlightColor = default;
        [SerializeField] private float highlightScale = default;
        [SerializeField] [Tooltip("Time duration of the transition from normal to highlighted")]
        private float highlightingDuration = default;
        private Color normalColor;

        private void Awake()
        {
            // Only RGB is copied. The three-argument Color constructor sets alpha to 1, so the
            // normal colour is always opaque.
            normalColor = new Color(txtMomentumValue.color.r, txtMomentumValue.color.g, txtMomentumValue.color.b);
        }

        public void Highlight()
        {
            // Stopping first lets a new transition take over from the current scale and colour,
            // partway through if needed, without two coroutines fighting.
            StopAllCoroutines();
            StartCoroutine(PerformTransition(highlightColor.Color, highlightScale));
        }

        public void ToNormal()
        {
            StopAllCoroutines();
            StartCoroutine(PerformTransition(normalColor, 1));
        }

        private IEnumerator PerformTransition(Color targetColor, float targetScale)
        {
            // Speed depends only on the scale distance, e.g. going from 1 to 1.5 over 0.5 s gives
            // 1 unit per second. If the scale is already at the target, the loop is skipped and
            // the colour snaps at once.
            float transitionSpeed = Mathf.Abs(txtMomentumValue.rectTransform.localScale.y - targetScale) / highlightingDuration;

            while (!Mathf.Approximately(txtMomentumValue.rectTransform.localScale.y, targetScale))
            {
                // Unscaled time keeps the animation running while Time.timeScale is 0.
                float transition = transitionSpeed * Time.unscaledDeltaTime;

                float localTargetScale = Mathf.MoveTowards(txtMomentumValue.rectTransform.localScale.y, targetScale, transition);
                txtMomentumValue.rectTransform.localScale = new Vector3(localTargetScale, localTargetScale, 1);

                // Colour channels move by the same step as the scale, so they may finish before or
                // after it; the assignment after the loop makes sure they end on the target.
                float localTargetRed = Mathf.MoveTowards(txtMomentumValue.color.r, targetColor.r, transition);
                float localTargetGreen = Mathf.MoveTowards(txtMomentumValue.color.g, targetColor.g, transition);
                float localTargetBlue = Mathf.MoveTowards(txtMomentumValue.color.b, targetColor.b, transition);
                txtMomentumValue.color = new Color(localTargetRed, localTargetGreen, localTargetBlue);

                yield return null;
            }
            // The loop ends when the values are only approximately equal, so the exact target
            // scale and colour, including alpha, are written at the end.
            txtMomentumValue.rectTransform.localScale = new Vector3(targetScale, targetScale, 1);
            txtMomentumValue.color = targetColor;
        }

        private void OnValidate()
        {

        }
    }
}
