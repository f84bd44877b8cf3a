using System;
using UnityEngine;
using UnityEngine.UI; //slider

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Behavior of a switch that uses a slider to indicate its state
    /// </summary>
    [RequireComponent(typeof(ISwitchLabel))]
    public class SliderSwitch : MonoBehaviour
    {
        /// <summary>
        /// Event fired when the switch changes state
        /// </summary>
        public event EventHandler Switched;
        /// <summary>
        /// Whether the switch is in the on state
        /// </summary>
        public bool IsOn { get { return sldSwitch.value == sldSwitch.maxValue; } }

        /// <summary>
        /// Slider used to indicate the state of the switch
        /// </summary>
        [SerializeField]
        private Slider sldSwitch;
        private ISwitchLabel label;

        /// <summary>
        /// Set the switch in the on state
        /// </summary>
        public void SetOn()
        {
            sldSwitch.value = sldSwitch.maxValue;
        }
        /// <summary>
        /// Set the switch in the off state
        /// </summary>
        public void SetOff()
        {
            sldSwitch.value = sldSwitch.minValue;
        }
        /// <summary>
        /// Set the switch in the on state without firing the Switched event
        /// </summary>
        public void SetOnWithoutNotify()
        {
            // SetValueWithoutNotify skips onValueChanged, so the label is refreshed here directly
            // to show the new state.
            sldSwitch.SetValueWithoutNotify(sldSwitch.maxValue);
            label.SwitchChange(IsOn);
        }
        /// <summary>
        /// Set the switch in the off state without firing the Switched event
        /// </summary>
        public void SetOffWithoutNotify()
        {
            sldSwitch.SetValueWithoutNotify(sldSwitch.minValue);
            label.SwitchChange(IsOn);
        }
        /// <summary>
        /// Set whether the switch is interactable
        /// </summary>
        /// <param name="allow">Flag that sets the interactability</param>
        public void AllowSwitch(bool allow)
        {
            sldSwitch.interactable = allow;
        }
        /// <summary>
        /// Return whether the switch is interactable
        /// </summary>
        /// <returns>True if the switch is interactable, false otherwise</returns>
        public bool IsInteractable()
        {
            return sldSwitch.interactable;
        }

        /// <summary>
        /// The label is synced once here because Awake adds the listener only after the slider may
        /// already hold its serialized value.
        /// </summary>
        private void Awake()
        {
            label = GetComponent<ISwitchLabel>();
            label.SwitchChange(IsOn);
            sldSwitch.onValueChanged.AddListener(SliderChanged);
        }

        /// <summary>
        /// The event carries no state; handlers read IsOn, which is true only when the value equals
        /// maxValue exactly.
        /// </summary>
        private void SliderChanged(float value)
        {
            label.SwitchChange(IsOn);
            Switched?.Invoke(this, null);
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(sldSwitch);
        }

        #endregion

    }
}
