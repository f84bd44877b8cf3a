using UnityEngine;
using UnityEngine.UI; //slider, image

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Visibility manager of the two endings of a sliced fill. 
    /// </summary>
    /// <remarks>
    /// The full extremity is shown when the slider is full. 
    /// The not empty extremity is shown when the slider is not empty.
    /// </remarks>
    public class SliderFillSliced : MonoBehaviour
    {
        /// <summary>
        /// The slider the visibility of which is managed
        /// </summary>
        [SerializeField]
        private Slider sldValue;
        /// <summary>
        /// Image shown at the extremity correspondent to the end of the slider, shown when the slider is full
        /// </summary>
        [SerializeField, Tooltip("Image shown at the extremity correspondent to the end of the slider, shown when the slider is full")]
        private Image imgFull;
        /// <summary>
        /// Image shown at the extremity correspondent to beginning of the slider, shown when the slider is not empty
        /// </summary>
        [SerializeField, Tooltip("Image shown at the extremity correspondent to beginning of the slider, shown when the slider is not empty")]
        private Image imgNotEmpty;

        /// <summary>
        /// The initial state is drawn before the listener is added, so a value set in the inspector
        /// shows correctly without a change event.
        /// </summary>
        private void Awake()
        {
            RefreshVisibility();
            sldValue.onValueChanged.AddListener(SliderChanged);
        }

        private void SliderChanged(float value)
        {
            RefreshVisibility();
        }

        private void RefreshVisibility()
        {
            // Exact equality with maxValue: a value just below the maximum leaves the full
            // extremity hidden.
            imgFull.gameObject.SetActive(sldValue.value == sldValue.maxValue);
            // At minValue the beginning extremity is hidden, so an empty slider shows neither
            // ending unless min equals max.
            imgNotEmpty.gameObject.SetActive(sldValue.value > sldValue.minValue);
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(sldValue, imgFull, imgNotEmpty);
        }

        #endregion

    }
}
