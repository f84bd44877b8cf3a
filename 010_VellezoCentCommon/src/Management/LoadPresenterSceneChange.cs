/*
 * Presents a load as a screen fade. LoadingStart fades the serialized fader to alpha 1 and
 * LoadingFinish fades it back to 0, while MarkProgress only waits one frame and ignores the
 * percent.
 */
using Vellezo.Cent.Common.UI.Fading;
using System.Collections;
using UnityEngine;

namespace Vellezo.Cent.Common.Management
{
    public class LoadPresenterSceneChange : MonoBehaviour, ILoadPresenter
    {
        [SerializeField]
        private ScreenFader fader;

        public IEnumerator LoadingStart()
        {
            // Yielding the nested coroutine waits for the fade to complete, so the caller resumes
            // only after the fade ends.
            yield return StartCoroutine(Fade(1));
        }

        public IEnumerator MarkProgress(float percent)
        {
            yield return null;
        }

        public IEnumerator LoadingFinish()
        {
            yield return StartCoroutine(Fade(0));
        }

        private IEnumerator Fade(float finalAlpha)
        {
            yield return StartCoroutine(fader.Fade(finalAlpha));
        }

        private void OnValidate()
        {
        }
    }
}
