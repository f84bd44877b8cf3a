/*
 * Key trigger that flips a FlagControl between on and off. It does nothing while the control
 * reports it cannot change, and it is highlightable only when the inspector flag is set and the
 * control can change.
 */
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.Common.Input.Triggers.UI
{
    public class KeyTriggerHotkeyFlagControl : KeyTrigger
    {
        [SerializeField] private bool highlightable = true;
        public override bool Highlightable { get { return highlightable && this.flagControl.CanChange; } }


        public override void Trigger()
        {
            // Checked again at press time, because the control's state may have changed since the
            // key was registered.
            if (this.flagControl.CanChange == false)
            {
                return;
            }

            if (this.flagControl.IsOn)
            {
                this.flagControl.SetOff();
            }
            else
            {
                this.flagControl.SetOn();
            }
        }


        protected override void Awake()
        {
            base.Awake();
            this.boundKey = hotkey;
        }


        protected override void OnValidate()
        {
        }


        #pragma warning disable 649
        [SerializeField] protected Hotkey hotkey;
        [SerializeField] private FlagControl flagControl;
    }
}
