/*
 * Answers manual save and load requests by asking the selection factory for a save or load
 * controller, rather than saving directly. The callback variant forwards its Action to the save
 * controller. Handlers are attached in Awake and detached in OnDestroy.
 */
using Vellezo.Cent.Persistence.Selection;
using System;
using UnityEngine;

using Vellezo.Cent.Common.Persistence;

namespace Vellezo.Cent.Persistence
{
    public class PersistenceListenerManual : PersistenceListener
    {
        [SerializeField]
        private PersistenceSelectionFactory persistenceSelectionFactory;

        void Awake()
        {
            invoker.SaveManualRequested += Invoker_SaveManualRequested;
            invoker.SaveManualWithCallbackRequested += Invoker_SaveManualWithCallbackRequested;
            invoker.LoadManualRequested += Invoker_LoadManualRequested;
        }
        /// <summary>
        /// Detaching matters because the invoker can outlive this component and would otherwise
        /// keep calling its handlers.
        /// </summary>
        void OnDestroy()
        {
            invoker.SaveManualRequested -= Invoker_SaveManualRequested;
            invoker.SaveManualWithCallbackRequested -= Invoker_SaveManualWithCallbackRequested;
            invoker.LoadManualRequested -= Invoker_LoadManualRequested;
        }

        private void Invoker_SaveManualRequested(object sender, EventArgs e)
        {
            persistenceSelectionFactory.MakeControllerSave();
        }
        /// <summary>
        /// The callback reaches MakeControllerSave unchanged.
        /// </summary>
        private void Invoker_SaveManualWithCallbackRequested(object sender, Action callback)
        {
            persistenceSelectionFactory.MakeControllerSave(callback);
        }

        private void Invoker_LoadManualRequested(object sender, EventArgs e)
        {
            persistenceSelectionFactory.MakeControllerLoad();
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }

    }
}
