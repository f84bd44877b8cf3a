/*
 * Represents one game context in the scene. In Start it registers with the overseer, which stops
 * the previous current context and makes this one current. In OnDestroy it unregisters, so the
 * overseer can resume the context beneath it. Stop and Resume switch the GameObject off and on.
 * GameContextNull keeps the same contract with no scene object.
 */
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.Persistence;
using System;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Management
{
    [DisallowMultipleComponent]
    public class GameContext : MonoBehaviour, IGameContext
    {
        [SerializeField]
        private GameContextOverseer overseer;
        [Space]
        [SerializeField]
        private bool saveOnResume;
        [SerializeField]
        private PersistenceInvoker persistenceInvoker;

        /// <summary>
        /// Set once the application starts quitting. From then on Resume neither saves nor
        /// reactivates, since unregistering during shutdown would otherwise resume another context.
        /// </summary>
        private bool isQuitting;


        public event EventHandler Resumed;
        
        public void Resume()
        {
            if (!isQuitting)
            {
                if (saveOnResume)
                {
                    persistenceInvoker.OnSaveAutoRequest();
                }

                gameObject.SetActive(true);
                Resumed?.Invoke(this, null);
            }
        }

        public void Stop() => gameObject.SetActive(false);


        #region mono
        void Awake()
        {
            Application.quitting += Application_quitting;
        }
        private void Application_quitting()
        {
            isQuitting = true;
        }

        void Start()
        {
            overseer.RegisterContext(this);
        }

        void OnDestroy()
        {
            overseer.UnregisterContext(this);

            Application.quitting -= Application_quitting;
        }
        #endregion



        void OnValidate()
        {
            // this only has anything to do if we need to subscribe from the editor for testing
        }
    }





    /// <summary>
    /// Resume only raises Resumed, and Stop does nothing. The overseer passes one of these to its
    /// pile when it is created.
    /// </summary>
    class GameContextNull : IGameContext
    {
        public event EventHandler Resumed;

        public void Resume() => Resumed?.Invoke(this, null);

        public void Stop()
        {
            // do nothing
        }
    }
}
