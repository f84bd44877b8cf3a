/*
 * Listener that handles its keys only while its hooked exclusive principal is also listening. It
 * starts listening a frame after being enabled and stops when disabled, without going through the
 * tracker's history.
 */
using Vellezo.Cent.Common.Input.Triggers;
using UnityEngine;

namespace Vellezo.Cent.Common.Input
{
    public class InputListenerDependent : InputListenerBase
    {
        public override bool Listening { get { return base.Listening && IsPrincipalListening; } }

        private bool IsPrincipalListening { get { return principalListener != null && principalListener.Listening; } }


        public void HookToListener(InputListenerExclusive principalListener)
        {
            this.principalListener = principalListener;
        }


        private void OnEnable()
        {
            stopRequested = false;
            DelayedListen();
        }


        private void OnDisable()
        {
            RequestStop();
        }


        private void Update()
        {
            // With no principal hooked, IsPrincipalListening is false, so no key is handled. The
            // tracker's disabled flag is also respected.
            if (UnityEngine.Input.anyKeyDown && listening && !Tracker.IsListeningDisabled && IsPrincipalListening)
            {
                LookupKey()
                   ?.Trigger();
            }
        }
        
        private InputListenerExclusive principalListener;
    }
}
