/*
 * Fades a popup out automatically: each enable starts a wait of timeBeforeFadeout divided by the
 * speed factor, then hides the PlainFader, and passes the fader's Hidden event on as Faded.
 */
namespace Vellezo.Cent.Common.UI.Fading
{
    using Vellezo.Cent.Common.General;
    using System;
    using System.Collections;
    using UnityEngine;

    public class PopupFader : MonoBehaviour, ISpeedConfigurable
    {
        [SerializeField]
        private float timeBeforeFadeout = 0.0f;
        [SerializeField]
        private PlainFader fader = null;

        private float configurationSpeed = 1.0f;

        public event EventHandler Faded;

        public void SetSpeed(float speed)
        {
            this.configurationSpeed = speed;
        }

        private void Start()
        {
            this.fader.Hidden += Fader_Hidden;
        }

        private void OnEnable()
        {
            StartCoroutine(FadeOut());
        }

        private void OnDisable()
        {
            StopAllCoroutines();
        }

        private void Fader_Hidden(object sender, EventArgs e)
        {
            Faded?.Invoke(this, e);
        }

        private IEnumerator FadeOut()
        {
            // With 3 s and speed 2 the wait is 1.5 s; disabling stops the wait and re-enabling
            // starts it over.
            yield return new WaitForSeconds(this.timeBeforeFadeout / this.configurationSpeed);
            StartCoroutine(this.fader.Hide());
        }

        private void OnValidate()
        {
        }
    }
}
