using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Contains a Toggle usable in the <see cref="NavigableToggleSet"/> component
    /// </summary>
    public class NavigableToggle : MonoBehaviour
    {
        [SerializeField] private UnityEngine.UI.Toggle toggle;
        [SerializeField] private TabNavIdentifier identifier;

        /// <summary>
        /// The Toggle contained in this component
        /// </summary>
        public UnityEngine.UI.Toggle Toggle => toggle;

        /// <summary>
        /// ID Descriptor contained in this object. Contained objects are expected to have unique identifiers
        /// </summary>
        public TabNavIdentifier Identifier => identifier;

        private void OnValidate()
        {
        }
    }
}
