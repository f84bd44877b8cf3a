/*
 * Relays automatic save requests from the invoker to AutoSaveHandler, subscribing in Awake and
 * unsubscribing in OnDestroy.
 */
using UnityEngine;

namespace Vellezo.Cent.Persistence
{
    public class PersistenceListenerAuto : PersistenceListener
    {
        [SerializeField]
        private AutoSaveHandler autoSaveHandler;

        void Awake()
        {
            invoker.SaveAutoRequested += Invoker_SaveAutoRequested;
        }

        void OnDestroy()
        {
            invoker.SaveAutoRequested -= Invoker_SaveAutoRequested;
        }
        /// <summary>
        /// Battle requests go to the single battle slot; every other request rotates through the
        /// auto-save slots.
        /// </summary>
        private void Invoker_SaveAutoRequested(object sender, bool isBattle)
        {
            if (isBattle)
            {
                autoSaveHandler.SaveBattle();
            }
            else
            {
                autoSaveHandler.Save();
            }
        }
        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
