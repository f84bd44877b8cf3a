using UnityEngine;

namespace Vellezo.Cent.Audio
{
    /// <summary>
    /// Plays the music on one source, changing it through the transitioner; its volume is stored
    /// under the given PlayerPrefs key.
    /// </summary>
    public class AudioWrapperMusic : IAudioWrapper
    {
        private readonly AudioSource source;
        private readonly string volumeKey;
        private readonly MusicTransitioner transitioner;
        /// <summary>
        /// Kept apart from the source, whose volume moves during a transition.
        /// </summary>
        private float volume;

        public AudioWrapperMusic(AudioSource source, string volumeKey, MusicTransitioner transitioner)
        {
            this.source = source;
            this.volumeKey = volumeKey;
            this.transitioner = transitioner;
            volume = source.volume;
        }

        public void Play(AudioEvent audioEvent)
        {
            transitioner.Transition(source, audioEvent.Clip, volume);
        }

        /// <summary>
        /// Cuts the music at once, dropping any transition under way.
        /// </summary>
        public void Stop()
        {
            transitioner.StopAllCoroutines();
            source.Stop();
        }

        public float GetVolume()
        {
            return volume;
        }

        public void SetVolume(float volume)
        {
            this.volume = volume;
            source.volume = volume;
            PlayerPrefs.SetFloat(volumeKey, volume);
        }
    }
}
