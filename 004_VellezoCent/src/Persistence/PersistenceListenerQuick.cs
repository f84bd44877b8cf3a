/*
 * Turns quick save requests from the invoker into QuickSaveHandler.Save calls, attaching in Awake
 * and detaching in OnDestroy.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Persistence
{
    public class PersistenceListenerQuick : PersistenceListener
    {
        [SerializeField]
        private QuickSaveHandler saveHandler;

        private void Awake()
        {
            invoker.SaveQuickRequested += Invoker_SaveQuickRequested;
        }
        void OnDestroy()
        {
            invoker.SaveQuickRequested -= Invoker_SaveQuickRequested;
        }
        /// <summary>
        /// There is no selection step, because the handler fixes both the quicksave serial and its
        /// name.
        /// </summary>
        private void Invoker_SaveQuickRequested(object sender, EventArgs e)
        {
            saveHandler.Save();
        }
        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
