using UnityEngine;

namespace Vellezo.Cent.Audio
{
    /// <summary>
    /// Plays sound effects on one source; its volume is stored under the given PlayerPrefs key.
    /// </summary>
    public class AudioWrapperSfx : IAudioWrapper
    {
        private readonly AudioSource source;
        private readonly string volumeKey;

        public AudioWrapperSfx(AudioSource source, string volumeKey)
        {
            this.source = source;
            this.volumeKey = volumeKey;
        }

        public void Play(AudioEvent audioEvent)
        {
            source.clip = audioEvent.Clip;
            source.Play();
        }

        public float GetVolume()
        {
            return source.volume;
        }

        public void SetVolume(float volume)
        {
            source.volume = volume;
            PlayerPrefs.SetFloat(volumeKey, volume);
        }
    }
}
