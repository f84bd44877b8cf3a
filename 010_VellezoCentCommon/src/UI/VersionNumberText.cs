using UnityEngine;
using TMPro;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Behavior that writes the version number from the Unity project settings in a label
    /// </summary>
    public class VersionNumberText : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtVersion;
        [SerializeField, Tooltip("Eventual prefix prepended to the version number")]
        private string prefix;

        private void Start()
        {
            // Runs in Start; a null prefix concatenates as empty, giving only the version string.
            txtVersion.text = prefix + Application.version;
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(txtVersion);
        }

        #endregion

    }
}
