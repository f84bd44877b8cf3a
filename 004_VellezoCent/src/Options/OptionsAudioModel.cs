using Vellezo.Cent.Audio;

namespace Vellezo.Cent.Options
{
    /// <summary>
    /// Handles the interaction between the options dialog and the audio service.
    /// </summary>
    public class OptionsAudioModel
    {
        private AudioService audioService;

        public OptionsAudioModel(AudioService audioService)
        {
            this.audioService = audioService;
        }

        /// <summary>
        /// Handles the system's volume sound effects setting through PlayerPrefs.<br/>
        /// Changes the volume of SFX on change.<br/>
        /// </summary>
        public float VolumeSfx
        {
            // Reads live from the player, so the value always reflects the current volume.
            get => audioService.SfxPlayer.GetVolume();
            set => audioService.SfxPlayer.SetVolume(value);
        }

        /// <summary>
        /// Handles the system's volume music setting through PlayerPrefs.<br/>
        /// Changes the volume of Music on change.<br/>
        /// </summary>
        public float VolumeMusic
        {
            get => audioService.MusicPlayer.GetVolume();
            set => audioService.MusicPlayer.SetVolume(value);
        }
    }
}
