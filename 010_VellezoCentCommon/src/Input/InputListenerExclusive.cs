/*
 * Listener that the shared tracker manages. Enabling reports it for activation and disabling
 * reports its removal. The tracker calls ListenForInput once this listener is current, and keys
 * are handled only while it is listening and input is not disabled.
 */
using Vellezo.Cent.Common.Input.Triggers;
using UnityEngine;

namespace Vellezo.Cent.Common.Input
{
    public class InputListenerExclusive : InputListenerBase, IInputListenerExclusive
    {
        public void ListenForInput()
        {
            // Refuses to start unless the tracker reports this listener as the current one.
            if (Tracker.IsCurrent(this) == false)
            {
                Debug.LogError("This listener cannot be activated as it is not the current one");
                return;
            }

            stopRequested = false;
            DelayedListen();
        }


        public void StopListening()
        {
            RequestStop();
        }


        private void OnEnable()
        {
            Tracker.Activation(this);
        }


        private void OnDisable()
        {
            Tracker.Removal(this);
        }


        private void Update()
        {
            if (UnityEngine.Input.anyKeyDown && listening && !Tracker.IsListeningDisabled)
            {
                LookupKey()
                   ?.Trigger();
            }
        }
    }
}
