/*
 * An input listener that can additionally be started and stopped explicitly.
 */
namespace Vellezo.Cent.Common.Input
{
    public interface IInputListenerExclusive : IInputListenerBase
    {
        void ListenForInput();
        void StopListening();
    }
}
