/*
 * Counts loads in progress across a set of loading signallers and reports input as disabled while
 * any load is running. InitListening resets the count and subscribes to each signaller. Every
 * LoadStarted adds one and every LoadFinished subtracts one, and the setter clamps the count at
 * zero.
 */
using Vellezo.Cent.Common.Management;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Common.Input
{
    public class InputInhibitor : ScriptableObject
    {
        /// <summary>
        /// NonSerialized keeps the count out of the saved asset; InitListening still resets it
        /// explicitly.
        /// </summary>
        [NonSerialized]
        private int currentlyLoading;

        public bool IsInputDisabled
        {
            get
            {
                return currentlyLoading > 0;
            }
        }

        private int CurrentlyLoading
        {
            get
            {
                return currentlyLoading;
            }
            set
            {
                currentlyLoading = value;
                // An unmatched finish drives the count to -1; for example, one start followed by
                // two finishes gives 1, then 0, then -1. The setter logs this and resets the count
                // to 0, so a later start still disables input.
                if (currentlyLoading < 0)
                {
                    Debug.LogWarning(string.Format("Negative currently loading signals: {0}", currentlyLoading));
                    currentlyLoading = 0;
                }
            }
        }

        /// <summary>
        /// Each call adds handlers without removing earlier ones, so calling it twice on the same
        /// signallers counts every event twice.
        /// </summary>
        public void InitListening(IEnumerable<LoadingSignaller> loadingSignallers)
        {
            currentlyLoading = 0;

            foreach (LoadingSignaller signaller in loadingSignallers)
            {
                signaller.LoadStarted += Signaller_LoadStarted;
                signaller.LoadFinished += Signaller_LoadFinished;
            }
        }

        private void Signaller_LoadStarted(object sender, EventArgs e)
        {
            CurrentlyLoading++;
        }

        private void Signaller_LoadFinished(object sender, EventArgs e)
        {
            CurrentlyLoading--;
        }
    }
}
