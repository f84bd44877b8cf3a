/*
 * Wraps one Unity Toggle tied to one serialized Specialization and turns its value changes into
 * Activating, which carries that Specialization, or into Dectivating.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Camp.Training.UI
{
    public class SpecializationToggle : MonoBehaviour
    {
		[SerializeField]
        private Toggle tglSpecialization;
		[SerializeField]
        private Specialization associatedSpecialization;




		public event EventHandler<Specialization> Activating;
		public event EventHandler Dectivating;




        public bool IsSameSpecialization(Specialization specialization)
        {
            // Only SpecializationId is compared, so two Specialization objects with the same Id
            // count as the same.
            return associatedSpecialization.SpecializationId == specialization.SpecializationId;
        }

        public void SetOn()
        {
            // Setting isOn fires onValueChanged, so this raises Activating unless the toggle was
            // already on.
            tglSpecialization.isOn = true;
        }

        private void Awake()
        {
            tglSpecialization.onValueChanged.AddListener((bool isOn) => { ToggleChanged(isOn); });
        }

        private void ToggleChanged(bool isOn)
        {
            if(isOn) { Activating?.Invoke(this, associatedSpecialization); }
            else { Dectivating?.Invoke(this, null); }
        }


        private void OnValidate()
        {

        }

    }
}
