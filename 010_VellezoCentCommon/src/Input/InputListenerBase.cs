/*
 * Shared base for keyboard listeners. Each one maps hotkeys to key triggers, finds the trigger
 * whose key went down this frame, and starts listening one frame after being asked. A static
 * tracker supplied through Provide is shared by all listeners and consulted by subclasses. Awake
 * must run before any trigger registers, since it creates the map.
 */
using System.Collections.Generic;
using Vellezo.Cent.Common.Input.Triggers;
using UnityEngine;

namespace Vellezo.Cent.Common.Input
{
    [DisallowMultipleComponent]
    public abstract class InputListenerBase : MonoBehaviour, IInputListenerBase
    {
        public virtual bool Listening { get { return listening; } }


        public static void Provide(IInputListenerTracker tracker)
        {
            InputListenerBase.tracker = tracker;
        }


        /// <summary>
        /// A duplicate hotkey is logged first; Dictionary.Add then throws ArgumentException for
        /// that same key.
        /// </summary>
        public void RegisterKey(IKeyTrigger keyTrigger, IHotkey hotkey)
        {
            if (registeredKeys.ContainsKey(hotkey))
            {
                Debug.LogError(
                    $"Trying to duplicate key in KeyLookup: {hotkey.AssociatedKeyCode.ToString()}");
            }

            registeredKeys.Add(hotkey, keyTrigger);
        }


        public void UnregisterKey(IKeyTrigger keyTrigger, IHotkey hotkey)
        {
            // Only the hotkey is used as the key; the trigger argument plays no part, and removing
            // an absent hotkey does nothing.
            registeredKeys.Remove(hotkey);
        }


        protected static IInputListenerTracker Tracker { get { return tracker; } }

        protected Dictionary<IHotkey, IKeyTrigger> registeredKeys;
        protected bool listening;
        protected bool stopRequested;


        protected void Awake()
        {
            registeredKeys = new Dictionary<IHotkey, IKeyTrigger>();
            listening = false;
            stopRequested = false;
        }


        protected IKeyTrigger LookupKey()
        {
            foreach (IHotkey hotkey in registeredKeys.Keys)
            {
                // A hotkey matches only when its Shift flag equals the current shift state, so a
                // plain key does not fire while shift is held. The first match in dictionary order
                // wins.
                if ((hotkey.Shift == IsShiftPressed()) && UnityEngine.Input.GetKeyDown(hotkey.AssociatedKeyCode))
                {
                    return registeredKeys[hotkey];
                }
            }

            return null;
        }


        protected System.Collections.IEnumerator ListenStartingFromNextFrame()
        {
            // Waiting one frame means that a key pressed in the same frame that listening was
            // requested is not handled by this listener.
            yield return null;
            // A stop requested during the wait cancels the activation.
            if (stopRequested == false)
            {
                listening = true;
            }
        }


        protected void DelayedListen()
        {
            StartCoroutine(ListenStartingFromNextFrame());
        }


        protected void RequestStop()
        {
            // Setting stopRequested also cancels any delayed start still waiting for its frame.
            stopRequested = true;
            listening = false;
        }


        private bool IsShiftPressed()
        {
            return UnityEngine.Input.GetKey(KeyCode.LeftShift) || UnityEngine.Input.GetKey(KeyCode.RightShift);
        }


        private static IInputListenerTracker tracker;
    }
}
