/*
 * Adapts a SliderSwitch to FlagControl by forwarding every member straight to it, keeping no state
 * of its own.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Implements <see cref="FlagControl"/> with a configurable <see cref="SliderSwitch"/>
    /// </summary>
    public class FlagControlSlider : FlagControl
    {
        [SerializeField] private SliderSwitch sliderSwitch;

        /// <summary>
        /// There is no backing field; handlers join Switched itself, so when Changed fires and what
        /// sender it passes depend on SliderSwitch.
        /// </summary>
        public override event EventHandler Changed
        {
            add => sliderSwitch.Switched += value;
            remove => sliderSwitch.Switched -= value;
        }
        public override bool IsOn => sliderSwitch.IsOn;
        public override bool CanChange => sliderSwitch.IsInteractable();

        public override void SetOn() => sliderSwitch.SetOn();
        public override void SetOff() => sliderSwitch.SetOff();
        public override void SetOnWithoutNotifying() => sliderSwitch.SetOnWithoutNotify();
        public override void SetOffWithoutNotifying() => sliderSwitch.SetOffWithoutNotify();
        public override void AllowChange(bool allow) => sliderSwitch.AllowSwitch(allow);

        private void OnValidate()
        {
        }
    }
}
