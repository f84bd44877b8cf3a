// Stand-in for the engine's AudioSource and AudioClip: no sound is played; the source keeps its clip, volume,
// loop and playing state.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
    }

    public sealed class AudioSource : Behaviour
    {
        [SerializeField] private AudioClip m_Clip;
        [SerializeField] private float m_Volume = 1f;
        [SerializeField] private bool m_Loop;

        private bool playing;

        public AudioClip clip { get { return m_Clip; } set { m_Clip = value; } }

        /// <summary>Kept within [0, 1].</summary>
        public float volume { get { return m_Volume; } set { m_Volume = Mathf.Clamp01(value); } }

        public bool loop { get { return m_Loop; } set { m_Loop = value; } }

        /// <summary>From Play until Stop or until the source is disabled (no sound runs, so none ends by itself).</summary>
        public bool isPlaying { get { return playing && m_Clip != null; } }

        /// <summary>Nothing on a disabled source or an inactive object, as in the engine.</summary>
        public void Play()
        {
            playing = enabled && gameObject.activeInHierarchy;
        }

        public void Stop()
        {
            playing = false;
        }

        private void OnDisable()
        {
            playing = false;
        }
    }
}
