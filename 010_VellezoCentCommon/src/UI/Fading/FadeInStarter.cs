/*
 * Fades a PlainFader in once per object lifetime: Awake hides it at once, and Start waits the
 * configured delay before starting Show.
 */
namespace Vellezo.Cent.Common.UI.Fading
{
    using System.Collections;
    using UnityEngine;

    public class FadeInStarter : MonoBehaviour
    {
        [SerializeField]
        private PlainFader fader = null;
        [SerializeField]
        [Tooltip("How long to way before the Fade In starts. WARNING: if the component is disabled during the delay and reenabled later, it will never appear." +
            "For such situations, use FadeableController instead.")]
        private float fadeInDelay = 0.00f;

        private void Awake()
        {
            this.fader.InstantHide();
        }

        private void Start()
        {
            StartCoroutine(FadeIn());
        }

        private IEnumerator FadeIn()
        {
            // The delay runs in scaled time, while the fade itself uses unscaled time in
            // FadingPerformer.
            yield return new WaitForSeconds(this.fadeInDelay);
            StartCoroutine(this.fader.Show());
        }

        private void OnValidate()
        {
        }
    }
}
