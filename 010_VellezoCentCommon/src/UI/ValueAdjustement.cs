using UnityEngine;
using UnityEngine.UI; //button
using System;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Behavior of a control based on two buttons to increase or decrease a number
    /// </summary>
    public class ValueAdjustement : MonoBehaviour, General.IValueAdjustement
    {
        /// <summary>
        /// Fired when the value is requested to increase
        /// </summary>
        public event EventHandler Increasing;
        /// <summary>
        /// Fired when the value is requested to decrease
        /// </summary>
        public event EventHandler Decreasing;

        /// <summary>
        /// Show a number
        /// </summary>
        /// <param name="value">The number to display</param>
        public void DisplayValue(int value)
        {
            valueDisplay.DisplayValue(value);
        }

        /// <summary>
        /// Make the control able or not to fire an increase request toggling the operability of the increase button
        /// </summary>
        /// <param name="allow">Flag for the increase operability</param>
        public void SetAllowIncrease(bool allow)
        {
            // Callers must disable the buttons at range limits, since the events fire on every
            // click with no bound check.
            btnIncrease.interactable = allow;
        }

        /// <summary>
        /// Make the control able or not to fire a decrease request toggling the operability of the decrease button
        /// </summary>
        /// <param name="allow">Flag for the decrease operability</param>
        public void SetAllowDecrease(bool allow)
        {
            btnDecrease.interactable = allow;
        }

        [SerializeField]
        private ValueAdjustementDisplay valueDisplay;
        [SerializeField]
        private Button btnIncrease;
        [SerializeField]
        private Button btnDecrease;

        /// <summary>
        /// The class does not change the value itself; listeners of Increasing and Decreasing do so
        /// and call DisplayValue back.
        /// </summary>
        private void Awake()
        {
            btnIncrease.onClick.AddListener(OnIncrease);
            btnDecrease.onClick.AddListener(OnDecrease);
        }

        private void OnIncrease()
        {
            Increasing?.Invoke(this, null);
        }

        private void OnDecrease()
        {
            Decreasing?.Invoke(this, null);
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(valueDisplay, btnIncrease, btnDecrease);
        }

        #endregion

    }

    /// <summary>
    /// Base behavior for a display that shows a value in a ValueAdjustement
    /// </summary>
    [DisallowMultipleComponent]
    public abstract class ValueAdjustementDisplay : MonoBehaviour
    {
        /// <summary>
        /// Shows a number
        /// </summary>
        /// <param name="value">The value to show</param>
        public abstract void DisplayValue(int value);
    }
}
