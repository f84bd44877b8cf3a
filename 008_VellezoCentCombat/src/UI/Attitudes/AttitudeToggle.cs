/*
 * Binds one UI Toggle to one attitude and raises ActivatingAttitude with that attitude whenever
 * the toggle turns on.
 */
using Vellezo.Cent.Combat.Attitudes;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.UI.Attitudes
{
    public class AttitudeToggle : MonoBehaviour
    {
        [SerializeField]
        private Toggle toggle = null;
        [SerializeField]
        private Attitude attitude = null;

        public event EventHandler<IAttitude> ActivatingAttitude;

        public bool IsSameAttitude(IAttitude attitude)
        {
            // Matches by AttitudeId, so different instances with the same id count as the same
            // attitude.
            return this.attitude.AttitudeId == attitude.AttitudeId;
        }

        public void SetInteractable(bool interactable)
        {
            toggle.interactable = interactable;
        }
        public void SetOn(bool isOn)
        {
            toggle.isOn = isOn;
        }

        private void Awake()
        {
            toggle.onValueChanged.AddListener((bool isOn) => ToggleChanged(isOn));
        }
        private void ToggleChanged(bool isOn)
        {
            // Turning off reports nothing. Setting isOn through SetOn also reaches here when the
            // value changes, so code that switches a toggle on raises the event just as a click
            // does.
            if (!isOn) { return; }
            ActivatingAttitude?.Invoke(this, attitude);
        }

        private void OnValidate()
        {
        }
    }
}
