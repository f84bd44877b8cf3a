namespace Vellezo.Cent.Options
{
    /// <summary>
    /// Intermediary between the game and the options panel, this component handles interaction with the game model according to the panel's visualization.<br/>
    /// The options-related objects are created by providing a prefab for the panel.<br/>
    /// Relevant view events are consumed by the controller, which passes the arguments on to the appropriate models.<br/>
    /// </summary>
    public class OptionsAudioController
    {
        /// <summary>
        /// The controller only forwards values; range and persistence are left to the audio
        /// players.
        /// </summary>
        private IOptionsAudioView view;
        private OptionsAudioModel model;


        /// <summary>
        /// Connects the pannel for the options and the main game information.
        /// </summary>
        /// <param name="audioView">The panel for audio handling.</param>
        /// <param name="audioModel">The agent for audio handling.</param>
        public OptionsAudioController(IOptionsAudioView audioView, OptionsAudioModel audioModel)
        {
            view = audioView;
            model = audioModel;

            // Current values are shown before subscribing, so initial display calls cannot write
            // back into the model.
            view.DisplayVolumeSfx(model.VolumeSfx);
            view.DisplayVolumeMusic(model.VolumeMusic);
            view.SfxChanged += View_SfxChanged;
            view.MusicChanged += View_MusicChanged;
        }

        private void View_SfxChanged(object sender, float volume)
        {
            // Applied immediately on each change; there is no confirm or cancel step.
            model.VolumeSfx = volume;
        }

        private void View_MusicChanged(object sender, float volume)
        {
            model.VolumeMusic = volume;
        }
    }
}
