/*
 * Key trigger that turns a toggle on, or flips it when allowTurnOff is set, provided the toggle is
 * interactable. Whether it is highlightable follows the same interactable check.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.Input.Triggers.UI
{
    public class KeytriggerHotkeyToggle : KeyTrigger
    {
        [SerializeField] private bool highlightable = true;
        public override bool Highlightable { get { return highlightable && toggle.IsInteractable(); } }


        public override void Trigger()
        {
            if (toggle.IsInteractable())
            {
                // Without allowTurnOff, pressing the key on a toggle that is already on only sets
                // it on again, so the hotkey can never turn it off.
                if (this.allowTurnOff && this.toggle.isOn)
                {
                    this.toggle.isOn = false;
                }
                else
                {
                    this.toggle.isOn = true;
                }
            }
        }


        protected override void Awake()
        {
            base.Awake();
            // The inspector hotkey becomes the bound key, and KeyTrigger registers it in Start.
            this.boundKey = hotkey;
        }


        protected override void OnValidate()
        {
        }


        #pragma warning disable 649
        [SerializeField] protected Hotkey hotkey;
        [SerializeField] private Toggle toggle;
        [Tooltip("If set, the toggle can also be turned off by the Hotkey")]
        #pragma warning restore 649
        [SerializeField] private bool allowTurnOff;
    }
}
