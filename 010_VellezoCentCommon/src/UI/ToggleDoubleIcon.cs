/*
 * Keeps two icon images in step with a toggle so that exactly one is active: the on icon while the
 * toggle is on, the off icon otherwise.
 */
using UnityEngine;
using UnityEngine.UI; //image, toggle

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Behavior of an icon which state is determined by a toggle
    /// </summary>
    public class ToggleDoubleIcon : MonoBehaviour
    {
        [SerializeField]
        private Toggle tgl;
        [SerializeField, Space]
        private Image imgIconOn;
        [SerializeField]
        private Image imgIconOff;

        private void Awake()
        {
            // Syncs the icons with the toggle's starting state, since the listener below only
            // reacts to later changes.
            RefreshIcons();
            tgl.onValueChanged.AddListener(isOn => ValueChanged(isOn));
        }

        private void ValueChanged(bool isOn)
        {
            RefreshIcons();
        }

        private void RefreshIcons()
        {
            imgIconOn.gameObject.SetActive(tgl.isOn);
            imgIconOff.gameObject.SetActive(!tgl.isOn);
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(tgl, imgIconOn, imgIconOff);
        }

        #endregion

    }
}
