/*
 * Shared asset that turns save and load requests into events for whichever persistence handler
 * subscribes: quick, auto, manual and manual-with-callback saves, plus manual loads. It does no
 * saving itself, and a request with no subscriber is dropped.
 */
using Vellezo.Cent.Common.Persistence;
using System;
using UnityEngine;

namespace Vellezo.Cent.Common.Persistence
{
    public class PersistenceInvoker : ScriptableObject
    {
        public event EventHandler SaveQuickRequested;
        public event EventHandler<bool> SaveAutoRequested;
        public event EventHandler SaveManualRequested;
        public event EventHandler<Action> SaveManualWithCallbackRequested;
        public event EventHandler LoadManualRequested;

        public void OnSaveQuickRequest()
        {
            SaveQuickRequested?.Invoke(this, null);
        }

        public void OnSaveAutoRequest(bool isBattle = false)
        {
            // The bool tells subscribers whether the auto save happens in battle; it defaults to
            // false.
            SaveAutoRequested?.Invoke(this, isBattle);
        }

        public void OnSaveManualRequest()
        {
            SaveManualRequested?.Invoke(this, null);
        }

        public void OnSaveManualRequest(Action callback)
        {
            // The callback is passed to subscribers to run; nothing here invokes it.
            SaveManualWithCallbackRequested?.Invoke(this, callback);
        }

        public void OnLoadManualRequest()
        {
            LoadManualRequested?.Invoke(this, null);
        }
    }
}
