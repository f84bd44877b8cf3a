/*
 * Fades a PlainFader in after a delay every time this component is enabled, and snaps it hidden
 * when disabled.
 */
namespace Vellezo.Cent.Common.UI.Fading
{
    using System.Collections;
    using UnityEngine;

    public class FadeableController : MonoBehaviour
    {
        [SerializeField]
        private PlainFader fader = null;
        [SerializeField]
        [Tooltip("How long to way before the Fade In starts after the component is enabled")]
        private float fadeInDelay = 0.00f;

        private void Awake()
        {
            this.fader.InstantHide();
        }

        public void OnEnable()
        {
            StartCoroutine(FadeIn());
        }

        public void OnDisable()
        {
            // Stops a pending delayed fade-in so it cannot show the fader after the disable.
            StopAllCoroutines();
            this.fader.InstantHide();
        }

        private IEnumerator FadeIn()
        {
            yield return new WaitForSeconds(this.fadeInDelay);
            StartCoroutine(this.fader.Show());
        }

        private void OnValidate()
        {
        }
    }
}
