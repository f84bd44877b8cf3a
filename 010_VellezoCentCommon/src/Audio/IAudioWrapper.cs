namespace Vellezo.Cent.Audio
{
    /// <summary>
    /// A player whose volume is kept under its option key in PlayerPrefs.
    /// </summary>
    public interface IAudioWrapper
    {
        float GetVolume();
        void SetVolume(float volume);
    }
}
