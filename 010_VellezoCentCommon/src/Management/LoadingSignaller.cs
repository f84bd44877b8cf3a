/*
 * Shared asset that raises LoadStarted and LoadFinished, with null arguments, when SignalLoading
 * and SignalLoadingFinished are called; it keeps no count of its own.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Common.Management
{
    public class LoadingSignaller : ScriptableObject
    {
        public event EventHandler LoadStarted;
        public event EventHandler LoadFinished;

        public void SignalLoading()
        {
            LoadStarted?.Invoke(this, null);
        }

        public void SignalLoadingFinished()
        {
            LoadFinished?.Invoke(this, null);
        }
    }
}
