using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.Input.Triggers.UI
{
    /// <summary>
    /// Presses a button from its hotkey, only while the button is interactable.
    /// </summary>
    public class KeyTriggerHotkeyButton : KeyTrigger
    {
        [SerializeField] private bool highlightable = true;
        public override bool Highlightable { get { return highlightable && button.IsInteractable(); } }


        public override void Trigger()
        {
            if (button.IsInteractable())
            {
                this.button.onClick.Invoke();
            }
        }


        /// <summary>
        /// Lets code build the trigger at runtime; ignored after Start because the key is already
        /// registered by then. A hotkey passed here replaces the one Awake copied into boundKey.
        /// </summary>
        public void InitBeforeStart(InputListenerBase listener, Hotkey hotkey, Button button)
        {
            if (Started)
            {
                return;
            }

            this.listener = listener;
            this.hotkey = hotkey;
            this.boundKey = hotkey;
            this.button = button;
        }


        protected override void Awake()
        {
            base.Awake();
            this.boundKey = hotkey;
        }


        [SerializeField] protected Hotkey hotkey;
        #pragma warning disable 649
        [SerializeField] private Button button;
    }
}
