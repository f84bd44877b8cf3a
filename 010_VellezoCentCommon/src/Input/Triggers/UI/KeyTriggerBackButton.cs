using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.Input.Triggers.UI
{
    /// <summary>
    /// Binds Escape to the assigned back button and shows it as ESC; the button is invoked only
    /// while it is interactable.
    /// </summary>
    public class KeyTriggerBackButton : KeyTrigger
    {
        public override bool Highlightable { get { return false; } }


        public override void Trigger()
        {
            if (escButton.IsInteractable())
            {
                this.escButton.onClick.Invoke();
            }
        }


        protected override void Awake()
        {
            base.Awake();
            this.boundKey = new HotkeySimple(KeyCode.Escape, KEY_SYMBOL);
        }


        protected override void OnValidate()
        {
            base.OnValidate();
        }


        private const string KEY_SYMBOL = "ESC";
        #pragma warning disable 649
        [SerializeField] private Button escButton;
    }
}
