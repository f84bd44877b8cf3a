/*
 * Main options window that exposes its tab selector and methods to open the audio, video and
 * gameplay-combat sub-views, each returning the view it opened.
 */
namespace Vellezo.Cent.Options
{
    public interface IOptionsMainView
    {
        IOptionGroupSelector TabSelector { get; }
        IOptionsAudioView OpenAudio();
        IOptionsVideoView OpenVideo();
        IOptionsGameplayView OpenGameplayCombat();
    }
}
