/*
 * Fades a UI panel through a FadingPerformer and keeps input in step with visibility. Show blocks
 * raycasts from its start but enables interaction only once fully visible. Hide cuts interaction
 * at its start and keeps blocking raycasts until fully hidden. Every entry point first stops the
 * last fade it started, so a new request takes over from the current alpha. Hidden is raised after
 * Hide completes and on InstantHide.
 */
namespace Vellezo.Cent.Common.UI.Fading
{
    using System;
    using System.Collections;
    using UnityEngine;

    public class PlainFader : MonoBehaviour, IFader
    {
        [SerializeField]
        private FadingPerformer performer = null;

        /// <summary>
        /// Handle of the most recent fade started by Fade, Show or Hide, stopped before any new
        /// fade or instant change.
        /// </summary>
        private Coroutine lastCoroutine = null;

        public event EventHandler Hidden;

        public IEnumerator Fade(float finalAlpha)
        {
            StopRunningCoroutine();

            yield return this.lastCoroutine = StartCoroutine(PerformFading(finalAlpha));
        }

        public IEnumerator Show()
        {
            StopRunningCoroutine();

            this.performer.SetFaderBlocksRaycasts(true);
            yield return this.lastCoroutine = StartCoroutine(PerformFading(1.0f));

            this.performer.SetFaderInteractable(true);
        }

        public IEnumerator Hide()
        {
            StopRunningCoroutine();

            this.performer.SetFaderInteractable(false);
            yield return this.lastCoroutine = StartCoroutine(PerformFading(0.0f));

            this.performer.SetFaderBlocksRaycasts(false);

            Hidden?.Invoke(this, null);
        }

        public void InstantHide()
        {
            StopRunningCoroutine();

            this.performer.SetFaderInteractable(false);
            this.performer.SetFaderBlocksRaycasts(false);
            this.performer.SetFaderInstantAlpha(0.0f);

            Hidden?.Invoke(this, null);
        }

        public void InstantFullyVisible()
        {
            StopRunningCoroutine();

            this.performer.SetFaderInstantAlpha(1.0f);

            this.performer.SetFaderBlocksRaycasts(true);

            this.performer.SetFaderInteractable(true);
        }

        private IEnumerator PerformFading(float finalAlpha)
        {
            yield return this.performer.PerformFading(finalAlpha);
        }

        private void StopRunningCoroutine()
        {
            if (this.lastCoroutine != null)
            {
                StopCoroutine(this.lastCoroutine);
            }
        }

        private void OnValidate()
        {
        }
    }
}
