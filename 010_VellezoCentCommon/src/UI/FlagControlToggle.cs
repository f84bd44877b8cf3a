/*
 * Adapts a Unity Toggle to FlagControl and raises its own Changed event for both code and user
 * changes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Implements the <see cref="FlagControl"/> to interact with a <see cref="Toggle"/>
    /// </summary>
    public class FlagControlToggle : FlagControl
    {
        [SerializeField] private Toggle toggle;

        public override event EventHandler Changed;

        public override bool IsOn => toggle.isOn;

        public override bool CanChange => toggle.interactable;

        public override void SetOn()
        {
            toggle.isOn = true;
            // If the toggle was off, assigning isOn also raises Changed through ChangeFromToggle,
            // so listeners get it twice; if it was already on, only this call raises it.
            OnValueChanged();
        }

        public override void SetOff()
        {
            toggle.isOn = false;
            OnValueChanged();
        }

        public override void SetOnWithoutNotifying()
        {
            // Bypasses onValueChanged, so Changed is not raised.
            toggle.SetIsOnWithoutNotify(true);
        }

        public override void SetOffWithoutNotifying()
        {
            toggle.SetIsOnWithoutNotify(false);
        }

        public override void AllowChange(bool allow)
        {
            toggle.interactable = allow;
        }

        private void Awake()
        {
            toggle.onValueChanged.AddListener(ChangeFromToggle);
        }

        /// <summary>
        /// Notifies of a change in the flag value
        /// </summary>
        private void OnValueChanged()
        {
            // Passes null rather than EventArgs.Empty, so listeners must read IsOn instead of the
            // arguments.
            Changed?.Invoke(this, null);
        }

        private void ChangeFromToggle(bool value)
        {
            OnValueChanged();
        }

        private void OnValidate()
        {
        }
    }
}
