using System;
using UnityEngine;
using UnityEngine.UI; //slider
using Vellezo.Cent.Common.General;  //FloatNearestFinder

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// A slider that "snaps" its value to the nearest of defined values
    /// </summary>
    public class SnappingSlider : MonoBehaviour
    {
        /// <summary>
        /// Event fired when the slider changes value after the snapping
        /// </summary>
        public event EventHandler<float> ValueChanged;

        /// <summary>
        /// The slider used as base of the snapping behavior
        /// </summary>
        [SerializeField]
        private Slider sldSnapping;
        [SerializeField, Tooltip("The slider will snap to the nearest of these values")]
        private FloatNearestFinder acceptedValues;

        /// <summary>
        /// Last value reported through ValueChanged; starts at 0 until SetWithoutNotify assigns it.
        /// </summary>
        private float oldValue;

        /// <summary>
        /// Set the slider value without firing the ValueChanged event
        /// </summary>
        /// <param name="value">The value to which set the slider</param>
        public void SetWithoutNotify(float value)
        {
            // Updating oldValue here stops the next drag to the same snapped value from firing
            // ValueChanged.
            sldSnapping.SetValueWithoutNotify(value);
            oldValue = value;
        }

        private void Awake()
        {
            sldSnapping.onValueChanged.AddListener(Snap);
        }

        /// <summary>
        /// Assigning the snapped value re-enters Snap through onValueChanged; the second pass finds
        /// the value already snapped and oldValue equal, so the event fires once.
        /// </summary>
        private void Snap(float value)
        {
            sldSnapping.value = acceptedValues.GetNearest(value);
            if (oldValue != sldSnapping.value)
            {
                oldValue = sldSnapping.value;
                ValueChanged?.Invoke(this, sldSnapping.value);
            }
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(sldSnapping);
        }

        #endregion

    }
}
