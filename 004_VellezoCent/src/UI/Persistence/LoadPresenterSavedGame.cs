/*
 * Presents a saved-game load as three coroutine stages. Start waits for the fader's Show and then
 * stops the music. Progress animates the progression display to the given percent. Finish waits
 * for the fader's Hide and then snaps the display back to zero for the next load. Each stage
 * yields until its nested coroutine completes.
 */
using System.Collections;
using Vellezo.Cent.Audio;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using UnityEngine;

namespace Vellezo.Cent.UI.Persistence
{
    public class LoadPresenterSavedGame : MonoBehaviour, ILoadPresenter
    {
        [SerializeField]
        private DepictedProgressionControl progressionDisplay;
        [SerializeField]
        private ScreenFader fader;
        [SerializeField]
        private AudioService audioService;

        public IEnumerator LoadingStart()
        {
            yield return StartCoroutine(fader.Show());
            audioService.MusicPlayer.Stop();
        }

        public IEnumerator MarkProgress(float percent)
        {
            yield return StartCoroutine(progressionDisplay.DepictCurrentValue(percent));
        }

        public IEnumerator LoadingFinish()
        {
            yield return StartCoroutine(fader.Hide());
            progressionDisplay.InstantSetValue(0f);
        }

        private void OnValidate()
        {
        }
    }
}
