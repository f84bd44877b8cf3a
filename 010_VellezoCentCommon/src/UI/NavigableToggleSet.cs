using Vellezo.Cent.Common.General;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Contains <see cref="NavigableToggle"/>s to interact with the
    /// navigation of <see cref="INavigableTab"/>s
    /// </summary>
    
    public class NavigableToggleSet : MonoBehaviour, INavigableTabContainer
    {
        [SerializeField] private NavigableToggle[] navToggles;

        /// <summary>
        /// Selects the <see cref="UnityEngine.UI.Toggle"/> matching the ID parameter if any are contained in this object
        /// </summary>
        /// <param name="destinationIdentifier">A unique identifier to find a contained <see cref="NavigableToggle"/></param>
        public void NavigateTo(TabNavIdentifier destinationIdentifier)
        {
            // Matches by the Id value, not by reference, so separate identifier objects with the
            // same Id match.
            NavigableToggle defaultToggle = navToggles.FirstOrDefault(nt => nt.Identifier.Id == destinationIdentifier.Id);
            if (defaultToggle != null)
            {
                // An unknown identifier leaves the current selection unchanged.
                defaultToggle.Toggle.isOn = true;
            }
        }

        private void OnValidate()
        {
        }
    }
}
