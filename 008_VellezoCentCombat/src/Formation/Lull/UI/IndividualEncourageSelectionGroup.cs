/*
 * Popup that lists individual-encouragement candidates, spawning one selector per candidate whose
 * LacksImpetus is true. Picking a selector re-raises Selected with that candidate, then Close
 * destroys every selector and hides the popup; the cancel button closes without raising anything.
 * The selectors list owns the spawned objects and their handler subscriptions. LoadCandidates
 * appends without clearing, so ClearCandidates must run before loading a new set, or the rows will
 * accumulate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Lull.UI
{
    public class IndividualEncourageSelectionGroup : MonoBehaviour
    {
        [SerializeField]
        private Transform selectorContainer;
        [SerializeField]
        private IndividualEncourageSelector selectorPrefab;
        [SerializeField]
        private Button btnCancel;

        private List<IndividualEncourageSelector> selectors = new List<IndividualEncourageSelector>();

        public event EventHandler<IndividualEncouragementMark> Selected;

        public void LoadCandidates(IEnumerable<IndividualEncouragementMark> candidates)
        {
            // Candidates with LacksImpetus false get no row, so an input where none qualify opens
            // an empty popup.
            var candidatesFiltered =
                candidates.Where(c => c.LacksImpetus);

            foreach (var candidate in candidatesFiltered)
            {
                var selector = Instantiate(selectorPrefab, selectorContainer);
                selector.LoadRecord(candidate);

                selector.Selected += SelectorConcrete_Selected;

                selectors.Add(selector);
            }
        }

        public void ClearCandidates()
        {
            foreach (var selector in selectors)
            {
                // The handler is detached before the selector is destroyed, so the destroyed
                // selector holds no reference back to this group.
                selector.Selected -= SelectorConcrete_Selected;
                Destroy(selector.gameObject);
            }
            selectors.Clear();
        }

        // UNITY
        private void Awake()
        {
            // Cancel goes straight to Close, so Selected is never raised on this path.
            btnCancel.onClick.AddListener(Close);
        }

        private void SelectorConcrete_Selected(object sender, IndividualEncouragementMark encouraged)
        {
            // The event is raised before Close, because Close destroys the selector that sent it.
            Selected?.Invoke(this, encouraged);
            Close();
        }

        private void Close()
        {
            ClearCandidates();
            this.gameObject.SetActive(false);
        }

        private void OnValidate()
        {

        }
    }
}
