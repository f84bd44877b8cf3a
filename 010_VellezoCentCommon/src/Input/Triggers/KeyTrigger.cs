/*
 * Base for components that run an action when a hotkey is pressed. The subclass sets boundKey in
 * Awake. The trigger registers boundKey with its listener in Start and again on each later enable,
 * and unregisters it on disable.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Input.Triggers
{
    public abstract class KeyTrigger : MonoBehaviour, IKeyTrigger
    {
        public abstract bool Highlightable { get; }
        /// <summary>
        /// Null when no key is bound.
        /// </summary>
        public string HotkeySymbol { get { return boundKey?.Symbol; } }
        public Transform Transform { get { return transform; } }

        protected bool Started { get { return started; } }


        public abstract void Trigger();


        protected virtual void Awake()
        {
            started = false;
        }


        protected virtual void OnEnable()
        {
            // OnEnable runs before Start on the first enable, so registration is skipped then;
            // Start performs it instead, which keeps the key from being registered twice.
            if (started)
            {
                RegisterKey();
            }
        }


        protected virtual void OnDisable()
        {
            if (started)
            {
                UnregisterKey();
            }
        }


        protected void RegisterKey()
        {
            this.listener.RegisterKey(this, this.boundKey);
        }


        protected void UnregisterKey()
        {
            this.listener.UnregisterKey(this, this.boundKey);
        }


        /// <summary>
        /// Marks the trigger as started before registering, so later OnEnable and OnDisable calls
        /// register and unregister the key.
        /// </summary>
        private void Start()
        {
            started = true;
            RegisterKey();
        }


        protected virtual void OnValidate()
        {
        }


        [Tooltip("The listener for this trigger")]
        #pragma warning disable 649
        [SerializeField] protected InputListenerBase listener;
        protected IHotkey boundKey;
        private bool started;
    }
}
