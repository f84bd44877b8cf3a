using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Substitute to <see cref="ToggleGroup"/> that allows to select different amounts of toggles within 
    /// the given limit, one way to use is to set the <see cref="ToggleGroup"/> limit to 1 and 
    /// add other toggles to the group as the need be when more than one toggle can be selected at the same time
    /// </summary>
    public class MultiToggleGroup : MonoBehaviour
    {
        /// <summary>
        /// Only toggles in this list are tracked; add toggles in the inspector.
        /// </summary>
        [SerializeField] private List<Toggle> containedToggles;

        private LinkedList<Toggle> selectedToggles = new LinkedList<Toggle>();
        private int groupLimit;

        /// <summary>
        /// Indicates whether any toggle can still be selected
        /// </summary>
        /// <returns><c>True</c>: if selecting a toggle is possible; <c>False</c>: otherwise</returns>
        public bool IsAnySelectable()
        {
            // A toggle that is interactable and off counts as selectable, even when the limit is
            // already reached.
            return containedToggles.Any(t => t.interactable && t.isOn == false);
        }

        /// <summary>
        /// Changes the selectable limit and deselect any exceeding toggles if needed
        /// </summary>
        /// <param name="limit">Maximum number of toggles that can be selected</param>
        public void SetLimit(int limit)
        {
            // A limit of zero or below turns the limit off entirely.
            groupLimit = limit;
            EnforceSelectionLimit(groupLimit);
        }

        private void Awake()
        {
            foreach(Toggle toggle in containedToggles)
            {
                // Each lambda captures its own toggle, since foreach makes a new variable for each
                // pass.
                toggle.onValueChanged.AddListener( (isOn) => ToggleChanged(isOn, toggle) );
            }
        }

        /// <summary>
        /// Callback for <see cref="Toggle.onValueChanged"/>
        /// </summary>
        /// <param name="isOn">New value of the toggle, whether it is selected or not</param>
        /// <param name="toggleChanged">The toggle</param>
        private void ToggleChanged(bool isOn, Toggle toggleChanged)
        {
            if (isOn)
            {
                // Room for the new toggle is made before it is added, so a limit of 2 leaves 1
                // older selection plus the new one.
                EnforceSelectionLimit(groupLimit - 1);
                selectedToggles.AddLast(toggleChanged);
            }
            else
            {
                selectedToggles.Remove(toggleChanged);
            }
        }

        /// <summary>
        /// Deselects exceeding toggles from the bottom of the hierarchy up to the newly selected one
        /// </summary>
        /// <param name="enforcedLimt">Deselects any toggles from the list of selected 
        /// toggles if the number of selected toggles exceeds this limit</param>
        private void EnforceSelectionLimit(int enforcedLimt)
        {
            if (groupLimit <= 0)
            {
                return;
            }
            //In case some toggles were unselected through settings instead of sequentially
            foreach (Toggle unselected in selectedToggles.Where(t => t.isOn == false).ToList())
            {
                selectedToggles.Remove(unselected);
            }
            while (selectedToggles.Count > enforcedLimt)
            {
                // Turning the oldest toggle off calls ToggleChanged, which removes it from the list
                // and ends the loop. A toggle whose change does not reach that handler would never
                // leave the list.
                selectedToggles.First.Value.isOn = false;
            }
        }

        private void OnValidate()
        {
        }
    }
}
