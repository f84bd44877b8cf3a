/*
 * Plays a fade-out before destruction: when the IFadeoutDestroyable on this GameObject raises
 * DestroyRequested, it runs the PlainFader's Hide to completion and only then calls Destroy on it.
 * The subscription made in Awake is removed in OnDestroy.
 */
namespace Vellezo.Cent.Common.UI.Fading
{
    using System.Collections;
    using UnityEngine;

    [RequireComponent(typeof(IFadeoutDestroyable))]
    public class FadeOutDestroyer : MonoBehaviour
    {
        [SerializeField]
        private PlainFader fader = null;

        private IFadeoutDestroyable destroyable;

        private void Awake()
        {
            this.destroyable = GetComponent<IFadeoutDestroyable>();
            this.destroyable.DestroyRequested += Destroyable_DestroyRequested;
        }

        private void OnDestroy()
        {
            this.destroyable.DestroyRequested -= Destroyable_DestroyRequested;
        }

        private void Destroyable_DestroyRequested(object sender, System.EventArgs e)
        {
            StartCoroutine(DepictFadeOut());
        }

        private IEnumerator DepictFadeOut()
        {
            // Yielding on the started coroutine holds destruction until Hide has finished.
            yield return StartCoroutine(this.fader.Hide());

            this.destroyable.Destroy();
        }

        private void OnValidate()
        {
        }
    }
}
