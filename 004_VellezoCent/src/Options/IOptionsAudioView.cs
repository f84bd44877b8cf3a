using System;

namespace Vellezo.Cent.Options
{
    /// <summary>
    /// Volumes travel as floats; these interfaces fix no range for them.
    /// </summary>
    public interface IOptionsAudioView
    {
        //// ReSharper disable EventNeverSubscribedTo.Global

        event EventHandler<float> SfxChanged;

        event EventHandler<float> MusicChanged;

        //// ReSharper restore EventNeverSubscribedTo.Global

        //// ReSharper disable ParameterHidesMember

        void DisplayVolumeSfx(float volume);
        void DisplayVolumeMusic(float volume);

        //// ReSharper restore ParameterHidesMember
    }
}
