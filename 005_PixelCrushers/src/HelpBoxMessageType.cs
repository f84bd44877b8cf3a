namespace PixelCrushers
{

    /// <summary>
    /// Message types for help boxes.
    /// </summary>
    public enum HelpBoxMessageType { None, Info, Warning, Error }
}
