/*
 * Fades a full-screen CanvasGroup through a FadingPerformer, blocking clicks for the whole of
 * every fade. It tracks both the outer Show or Hide coroutine and the inner performer coroutine,
 * and stops both before any new fade or instant change, so a new request starts from the current
 * alpha. Unlike PlainFader it never sets interactability. Hidden is raised after Hide finishes and
 * on InstantHide.
 */
namespace Vellezo.Cent.Common.UI.Fading
{
    using System;
    using System.Collections;
    using UnityEngine;

    public class ScreenFader : MonoBehaviour, IFader
    {
        [SerializeField]
        private FadingPerformer performer = null;

        private Coroutine lastCoroutine = null;

        /// <summary>
        /// Handle of the performer fade started inside Fade, kept so that it can be stopped on its
        /// own.
        /// </summary>
        private Coroutine fadingCoroutine = null;

        public event EventHandler Hidden;

        public void InstantHide()
        {
            StopRunningCoroutine();

            this.performer.SetFaderInstantAlpha(0.000f);

            this.performer.SetFaderBlocksRaycasts(false);

            Hidden?.Invoke(this, null);
        }

        public void InstantFullyVisible()
        {
            StopRunningCoroutine();

            this.performer.SetFaderInstantAlpha(1.000f);

            this.performer.SetFaderBlocksRaycasts(true);
        }

        public IEnumerator Show()
        {
            StopRunningCoroutine();

            // Fade turns click blocking off when it ends, so it is turned back on here while the
            // screen is opaque.
            yield return this.lastCoroutine = StartCoroutine(Fade(1.000f));
            this.performer.SetFaderBlocksRaycasts(true);
        }

        public IEnumerator Hide()
        {
            StopRunningCoroutine();

            // Hidden waits for the full fade to 0, so listeners see a clear screen.
            yield return this.lastCoroutine = StartCoroutine(Fade(0.000f));

            Hidden?.Invoke(this, null);
        }

        /// <summary>
        /// Clicks stay blocked only while fading: after a fade to 0 they pass through, and after a
        /// fade to 1 they also pass through unless Show is the caller.
        /// </summary>
        public IEnumerator Fade(float finalAlpha)
        {
            StopRunningCoroutine();

            this.performer.SetFaderBlocksRaycasts(true);
            yield return this.fadingCoroutine = StartCoroutine(this.performer.PerformFading(finalAlpha));
            this.performer.SetFaderBlocksRaycasts(false);
        }

        private void StopRunningCoroutine()
        {
            if (this.lastCoroutine != null)
            {
                StopCoroutine(this.lastCoroutine);
            }

            if (this.fadingCoroutine != null)
            {
                StopCoroutine(this.fadingCoroutine);
            }
        }

        private void OnValidate()
        {
        }
    }
}
