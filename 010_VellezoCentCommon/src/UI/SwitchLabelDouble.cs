using UnityEngine;
using Vellezo.Cent.Common.UI.Fading; //PlainFader
using Vellezo.Cent.Common.Settings; //TransparencyConfiguration

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Behavior of an ISwitchLabel based on fading led by two labels
    /// </summary>
    public class SwitchLabelDouble : MonoBehaviour, ISwitchLabel
    {
        /// <summary>
        /// Fade the views accordingly
        /// </summary>
        /// <param name="isActive">Whether the switch is active or not</param>
        public void SwitchChange(bool isActive)
        {
            // Both fades start as separate coroutines on this component, so they run together;
            // disabling this GameObject stops them midway.
            if (isActive)
            {
                StartCoroutine(faderActive.Show());
                // The label of the state not selected is dimmed to the configured alpha instead of
                // hidden.
                StartCoroutine(faderInactive.Fade(transparencySettings.InactiveTextAlpha));
            }
            else
            {
                StartCoroutine(faderActive.Fade(transparencySettings.InactiveTextAlpha));
                StartCoroutine(faderInactive.Show());
            }
        }

        [SerializeField, Tooltip("Fader of the label corresponding to the active switch")]
        private PlainFader faderActive;
        [SerializeField, Tooltip("Fader of the label corresponding to the inactive switch")]
        private PlainFader faderInactive;
        [SerializeField] TransparencyConfiguration transparencySettings;

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(faderActive, faderInactive, transparencySettings);
        }

        #endregion

    }
}
