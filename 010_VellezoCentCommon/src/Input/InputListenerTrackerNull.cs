/*
 * Tracker installed once the application starts quitting. It reports input as disabled, treats no
 * listener as current, and ignores activation and removal.
 */
namespace Vellezo.Cent.Common.Input
{
    public class InputListenerTrackerNull : IInputListenerTracker
    {
        public bool IsListeningDisabled { get { return true; } }


        public void Activation(IInputListenerExclusive listener)
        {
        }


        public bool IsCurrent(IInputListenerExclusive listener)
        {
            return false;
        }


        public void Removal(IInputListenerExclusive listener)
        {
        }
    }
}
