namespace PixelCrushers
{

    /// <summary>
    /// A simple message handler interface.
    /// </summary>
    public interface IMessageHandler
    {
        /// <summary>
        /// Receives a message described by the MessageArgs instance passed in.
        /// </summary>
        void OnMessage(MessageArgs messageArgs);
    }

}
