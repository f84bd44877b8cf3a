using Vellezo.Cent.Characters;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.UI
{
    /// <summary> A container for all the Pivot characters options </summary>
    public class PivotSelectionGroup : MonoBehaviour
    {
        /// <summary>
        /// Only one candidate toggle can be on at a time, because every selector built by Open
        /// joins this group.
        /// </summary>
        [SerializeField]
        private ToggleGroup tglGroup;

        [Space(10f)]
        [SerializeField]
        private PivotSelector selectorPrefab;
        [SerializeField]
        private Transform selectorContainer;

        [Space(10f)]
        [SerializeField]
        private Button btnCancel;

        /// <summary>
        /// Holds the selectors built by the current Open. Close destroys and clears them, so
        /// reopening does not stack duplicates.
        /// </summary>
        private List<PivotSelector> selectors = new List<PivotSelector>();

        private PlayerFightingUnit playerFormation;

        /// <summary> Publishes pivot selection </summary>
        public event EventHandler<Character> PivotSelected;

        /// <summary> Publishes when no pivot was selected </summary>
        public event EventHandler Unselected;

        /// <summary> To be called when a player line is set on the battlefield </summary>
        public void LoadPlayerFormation(PlayerFightingUnit playerFormation)
        {
            // Open reads this, so it must be set before the menu is opened.
            this.playerFormation = playerFormation;
        }

        /// <summary> To be called when the player unit is destroyed from the battlefield </summary>
        public void UnloadPlayerFormation()
        {
            // After this, Open throws until a formation is loaded again.
            this.playerFormation = null;
        }

        /// <summary> Opens the option menu with all candidates </summary>
        public void Open()
        {
            // Shows the menu before filling it. Each call adds a fresh set of selectors, so it
            // relies on Close having emptied the list.
            this.gameObject.SetActive(true);

            foreach (Character candidate in playerFormation.GetFirstLiners(true))
            {
                // Builds one selector per front-liner returned. If there are none, the menu shows
                // only the cancel button.
                PivotSelector selector = Instantiate(selectorPrefab, selectorContainer);
                selector.Initialize(candidate, tglGroup);
                selector.Selected += Selector_Selected;
                selectors.Add(selector);
            }
        }

        private void Awake()
        {
            // The menu starts hidden and becomes visible only through Open.
            this.gameObject.SetActive(false);

            btnCancel.onClick.AddListener(Cancel);
        }

        private void Selector_Selected(object sender, Character pivotSelected)
        {
            // Raised before Close, so listeners receive the choice while the selectors still
            // exist.
            PivotSelected?.Invoke(this, pivotSelected);
            Close();
        }

        private void Cancel()
        {
            // No event data is passed with a cancel.
            Unselected?.Invoke(this, null);
            Close();
        }

        /// <summary> Closes the option menu, dropping its candidates </summary>
        public void Close()
        {
            foreach (PivotSelector sel in selectors)
            {
                // Unsubscribes before destroying, so a late toggle change on a dying selector does
                // not reach this group.
                sel.Selected -= Selector_Selected;
                Destroy(sel.gameObject);
            }
            selectors.Clear();

            this.gameObject.SetActive(false);
        }

        #region DEBUG

        private void OnValidate()
        {
        }
        #endregion
    }
}
