/*
 * Self-destructing object: Start begins a countdown of the shared duration, after which
 * DestroyRequested is raised for a listener such as FadeOutDestroyer to fade out and call Destroy.
 * With destroyOnDisable set, disabling cancels the countdown and destroys the GameObject at once.
 */
namespace Vellezo.Cent.Common.UI.Fading
{
    using Vellezo.Cent.Common.General;
    using System;
    using System.Collections;
    using UnityEngine;

    public class FadeoutDestroyableAuto : MonoBehaviour, IFadeoutDestroyable
    {
        [SerializeField]
        private SharedFloat duration = null;
        [SerializeField]
        [Tooltip("Destroys the object immediately on disable")]
        private bool destroyOnDisable = false;

        public event EventHandler DestroyRequested;

        public void Destroy()
        {
            // Resolves to the static Object.Destroy overload and removes the whole GameObject, not
            // just this component.
            Destroy(this.gameObject);
        }

        private void Start()
        {
            StartCoroutine(CountDown());
        }

        private void OnDisable()
        {
            if (this.destroyOnDisable)
            {
                StopAllCoroutines();
                Destroy();
            }
        }

        private IEnumerator CountDown()
        {
            yield return new WaitForSeconds(this.duration.Value);
            DestroyRequested?.Invoke(this, EventArgs.Empty);
        }

        private void OnValidate()
        {
        }
    }
}
