/*
 * Shows the model's full-screen and VSync state on the view, then writes each toggle change back
 * to the model.
 */
namespace Vellezo.Cent.Options
{
    public class OptionsVideoController
    {
        private IOptionsVideoView view;
        private OptionsVideoModel model;

        public OptionsVideoController(IOptionsVideoView videoView, OptionsVideoModel videoModel)
        {
            view = videoView;
            model = videoModel;

            // The view is filled before the handlers are attached, so any change events raised
            // while filling it do not reach the model.
            view.FullScreenDisplay(model.FullScreen);
            view.VSyncDisplay(model.VSync);

            view.FullScreenChanged += View_FullScreenChanged;
            view.VSyncChanged += View_VSyncChanged;
        }

        private void View_FullScreenChanged(object sender, bool isOn)
        {
            model.FullScreen = isOn;
        }

        private void View_VSyncChanged(object sender, bool isOn)
        {
            model.VSync = isOn;
        }
    }
}
