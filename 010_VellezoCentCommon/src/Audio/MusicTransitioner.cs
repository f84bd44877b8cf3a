using System.Collections;
using UnityEngine;

namespace Vellezo.Cent.Audio
{
    /// <summary>
    /// Changes the music with a fade: the playing clip fades out, then the new one fades in.
    /// </summary>
    public class MusicTransitioner : MonoBehaviour
    {
        [SerializeField, Tooltip("Seconds of each fade, out and in; unscaled, so it runs while paused")]
        private float fadeDuration;

        /// <summary>
        /// The clip already playing is left as it is; a transition under way gives way to this one.
        /// </summary>
        public void Transition(AudioSource source, AudioClip clip, float volume)
        {
            if (source.isPlaying && source.clip == clip)
            {
                return;
            }
            StopAllCoroutines();
            StartCoroutine(ChangeMusic(source, clip, volume));
        }

        private IEnumerator ChangeMusic(AudioSource source, AudioClip clip, float volume)
        {
            if (source.isPlaying)
            {
                yield return Fade(source, source.volume, 0f);
            }
            source.clip = clip;
            source.Play();
            yield return Fade(source, 0f, volume);
        }

        private IEnumerator Fade(AudioSource source, float from, float to)
        {
            for (float elapsed = 0f; elapsed < fadeDuration; elapsed += Time.unscaledDeltaTime)
            {
                source.volume = Mathf.Lerp(from, to, elapsed / fadeDuration);
                yield return null;
            }
            source.volume = to;
        }
    }
}
