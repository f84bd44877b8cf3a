/*
 * Sets a CanvasGroup's alpha, raycast blocking and interactability, and animates alpha toward a
 * target at a rate set by fadeDuration and the configurable speed factor.
 */
namespace Vellezo.Cent.Common.UI.Fading
{
    using Vellezo.Cent.Common.General;
    using System.Collections;
    using UnityEngine;

    public class FadingPerformer : MonoBehaviour, ISpeedConfigurable
    {
        [SerializeField]
        private CanvasGroup fader = null;
        [SerializeField]
        private float fadeDuration = 1.0f;

        private float configurationSpeed = 1.0f;

        public void SetFaderInstantAlpha(float alpha)
        {
            this.fader.alpha = alpha;
        }

        public void SetFaderBlocksRaycasts(bool blocksRaycasts)
        {
            this.fader.blocksRaycasts = blocksRaycasts;
        }

        public void SetFaderInteractable(bool interactable)
        {
            this.fader.interactable = interactable;
        }

        public IEnumerator PerformFading(float finalAlpha)
        {
            // Covers the remaining distance in fadeDuration / configurationSpeed seconds: from
            // alpha 0 to 1 with duration 1 and speed 2 the rate is 1 / 0.5 = 2 per second, so 0.5
            // s, whatever the starting alpha.
            float fadeSpeed = Mathf.Abs(this.fader.alpha - finalAlpha) / (this.fadeDuration / this.configurationSpeed);
            while (!Mathf.Approximately(this.fader.alpha, finalAlpha))
            {
                // Unscaled delta time keeps fades running while the game's time scale is 0.
                this.fader.alpha = Mathf.MoveTowards(this.fader.alpha, finalAlpha, fadeSpeed * Time.unscaledDeltaTime);
                yield return null;
            }

            // Snaps exactly to the target, because the loop stops as soon as Approximately reports
            // the values equal.
            this.fader.alpha = finalAlpha;
        }

        public void SetSpeed(float speed)
        {
            this.configurationSpeed = speed;
        }

        private void OnValidate()
        {
        }
    }
}
