using UnityEngine;

namespace Vellezo.Cent.Audio
{
    /// <summary>
    /// Shared asset giving every factory the game's music and sound effect players, once the
    /// initializer has made them.
    /// </summary>
    public class AudioService : ScriptableObject
    {
        public AudioWrapperMusic MusicPlayer { get; private set; }
        public AudioWrapperSfx SfxPlayer { get; private set; }

        public void InitPlayers(AudioWrapperMusic musicPlayer, AudioWrapperSfx sfxPlayer)
        {
            MusicPlayer = musicPlayer;
            SfxPlayer = sfxPlayer;
        }
    }
}
