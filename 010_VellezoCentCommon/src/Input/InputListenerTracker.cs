/*
 * Decides which exclusive listener receives input, keeping a history of earlier listeners plus the
 * current one. A no-op listener stands in when none is active. Init must be called first; it
 * builds the history and arranges for a null tracker to replace this one when the application
 * quits. Every switch goes through DisableCurrent, which stops the current listener and, one frame
 * later, pops the next one from the history and tells it to listen.
 */
using System.Collections;
using UnityEngine;

namespace Vellezo.Cent.Common.Input
{
    public class InputListenerTracker : MonoBehaviour, IInputListenerTracker
    {
        public bool IsListeningDisabled { get { return inhibitor.IsInputDisabled; } }


        public void Init()
        {
            history = new InputListenerHistory(nullListener);
            currentListener = history.PopOrDefault();
            currentListener.ListenForInput();

            Application.quitting += Application_quitting;
        }


        void Application_quitting()
        {
            // After quitting, listeners being disabled report to a tracker that ignores them.
            InputListenerBase.Provide(new InputListenerTrackerNull());
        }


        public void Activation(IInputListenerExclusive listener)
        {
            if (IsCurrent(listener))
            {
                return;
            }

            // The outgoing listener is saved so that it can resume after the new one is removed.
            // PushIfNotDefault keeps the null listener out of the history.
            history.PushIfNotDefault(CurrentListener);

            DisableCurrent();
            // Pushed on top, so the delayed grab pops it as current on the next frame.
            history.PushIfNotDefault(listener);
        }


        public void Removal(IInputListenerExclusive listener)
        {
            if (IsCurrent(listener))
            {
                DisableCurrent();
            }
            else
            {
                // A listener that is not current is simply dropped from the history, so it will
                // never resume.
                history.Remove(listener);
            }
        }


        public bool IsCurrent(IInputListenerExclusive listener)
        {
            return CurrentListener == listener;
        }

        private IInputListenerExclusive CurrentListener { get { return currentListener; } }


        private void DisableCurrent()
        {
            currentListener.StopListening();
            currentListener = nullListener;

            // When a switch is already pending, its coroutine will pop whatever is on top of the
            // history at that point, so a second coroutine is not started.
            if (changingListener == false)
            {
                StartCoroutine(DelayedGrabNextListener());
            }
        }


        private IEnumerator DelayedGrabNextListener()
        {
            changingListener = true;
            // Until this frame passes, currentListener is the null listener, so IsCurrent is false
            // for every real listener.
            yield return null;
            currentListener = history.PopOrDefault();
            currentListener.ListenForInput();
            changingListener = false;
        }


        private void OnValidate()
        {
            return;
        }

        #pragma warning disable 649
        [SerializeField] private InputInhibitor inhibitor;
        private InputListenerHistory history;
        private IInputListenerExclusive currentListener;
        private bool changingListener;
        
        private InputListenerExclusiveNull nullListener = new InputListenerExclusiveNull();
    }
}
