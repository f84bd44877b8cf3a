using UnityEngine;

namespace Vellezo.Cent.Audio
{
    /// <summary>
    /// Asset naming a sound, so the code refers to the event and the asset to its clip.
    /// </summary>
    public class AudioEvent : ScriptableObject
    {
        [SerializeField]
        private AudioClip clip;

        public AudioClip Clip => clip;
    }
}
