using UnityEngine;
using UnityEngine.UI; //image

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Behavior of a display that has a Warning and a Danger icons that can be activated to give informazions about a subject
    /// </summary>
    public class WarningIconsDisplay : MonoBehaviour
    {
        /// <summary>
        /// Whether the warning icon is active
        /// </summary>
        public bool IsActiveWarning { get { return imgWarning.gameObject.activeSelf; } }
        /// <summary>
        /// Whether the danger icon is active
        /// </summary>
        public bool IsActiveDanger { get { return imgDanger.gameObject.activeSelf; } }

        /// <summary>
        /// Both icons are read through activeSelf, so they report their own flag even when a parent
        /// is inactive.
        /// </summary>
        [SerializeField]
        private Image imgWarning = null;
        [SerializeField]
        private Image imgDanger = null;

        /// <summary>
        /// Turns off both the icons
        /// </summary>
        public void DeactivateAll()
        {
            IconActivation(imgWarning, false);
            IconActivation(imgDanger, false);
        }
        /// <summary>
        /// Sets the activeness of the warning icon
        /// </summary>
        /// <param name="activate">Flag that sets the activeness</param>
        public void SetWarning(bool activate)
        {
            IconActivation(imgWarning, activate);
        }
        /// <summary>
        /// Sets the activeness of the danger icon
        /// </summary>
        /// <param name="activate">Flag that sets the activeness</param>
        public void SetDanger(bool activate)
        {
            IconActivation(imgDanger, activate);
        }

        /// <summary>
        /// Single place where icon activation happens, so all setters behave alike.
        /// </summary>
        private void IconActivation(Image icon, bool activate)
        {
            icon.gameObject.SetActive(activate);
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(imgWarning, imgDanger);
        }

        #endregion
    }
}
