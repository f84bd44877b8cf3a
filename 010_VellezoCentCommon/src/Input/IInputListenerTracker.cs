/*
 * Is told when exclusive input listeners activate or are removed, answers which one is current,
 * and reports whether listening is disabled.
 */
namespace Vellezo.Cent.Common.Input
{
    public interface IInputListenerTracker
    {
        bool IsListeningDisabled { get; }

        void Activation(IInputListenerExclusive listener);
        void Removal(IInputListenerExclusive listener);
        bool IsCurrent(IInputListenerExclusive listener);
    }
}
