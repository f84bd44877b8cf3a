/*
 * Panel of lull steps the player can choose. Activate makes only the listed steps clickable and
 * shows the panel. Recompact and encourage raise their event and hide the panel. The
 * individual-encourage button only raises a request and leaves the panel open; the owner answers
 * through OpenIndividualEncourageSelection. Picking a candidate in that popup raises
 * IndividualEncourageSelected and hides the panel. Every event is raised with this container as
 * sender, and the non-generic ones carry null EventArgs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Lull.UI
{
    public class SelectableStepContainer : MonoBehaviour
    {
        [SerializeField]
        private Button btnRecompact;
        [SerializeField]
        private Button btnEncourage;
        [SerializeField]
        private Button btnIndividualEncourage;

        [SerializeField]
        private IndividualEncourageSelectionGroup individualEncourageSelectionGroup;

        public event EventHandler RecompactSelected;
        public event EventHandler EncourageSelected;
        public event EventHandler<IndividualEncouragementMark> IndividualEncourageSelected;
        public event EventHandler IndividualEncourageRequested;

        /// <summary>
        /// Reports this object's own active flag, not whether it is visible in the hierarchy.
        /// </summary>
        public bool IsActive => this.gameObject.activeSelf;

        public void Activate(ICollection<LullSelectableStep> availableSteps)
        {
            // An empty collection disables all three buttons, but the panel is still shown.
            btnRecompact.interactable = availableSteps.Contains(LullSelectableStep.Recompact);
            btnEncourage.interactable = availableSteps.Contains(LullSelectableStep.Encourage);
            btnIndividualEncourage.interactable = availableSteps.Contains(LullSelectableStep.IndividualEncourage);

            this.gameObject.SetActive(true);
        }

        public void OpenIndividualEncourageSelection(IEnumerable<IndividualEncouragementMark> indivEncourageCandidates)
        {
            // A popup that is already open is cleared first so that reloading does not duplicate
            // rows. An inactive popup was hidden by its Close, which already cleared it.
            if (individualEncourageSelectionGroup.gameObject.activeSelf)
            {
                individualEncourageSelectionGroup.ClearCandidates();
            }

            individualEncourageSelectionGroup.LoadCandidates(indivEncourageCandidates);
            individualEncourageSelectionGroup.gameObject.SetActive(true);
        }

        // UNITY

        private void Awake()
        {
            // A pick from the popup is routed into IndividualEncourageSelected; the popup also
            // closes itself.
            individualEncourageSelectionGroup.Selected += IndividualEncourageSelectionGroup_Selected;

            btnRecompact.onClick.AddListener(() => SelectRecompact());
            btnEncourage.onClick.AddListener(() => SelectEncourage());
            btnIndividualEncourage.onClick.AddListener(() => RequestIndividualEncourage());
        }

        private void IndividualEncourageSelectionGroup_Selected(object sender, IndividualEncouragementMark encouraged)
        {
            IndividualEncourageSelected?.Invoke(this, encouraged);
            // The event is raised before hiding. This is the only individual-encourage path that
            // hides the panel.
            this.gameObject.SetActive(false);
        }

        private void SelectRecompact()
        {
            RecompactSelected?.Invoke(this, null);
            this.gameObject.SetActive(false);
        }

        private void SelectEncourage()
        {
            EncourageSelected?.Invoke(this, null);
            this.gameObject.SetActive(false);
        }

        private void RequestIndividualEncourage()
        {
            // The panel stays open here so the player can still choose another step if the
            // candidate popup is cancelled.
            IndividualEncourageRequested?.Invoke(this, null);
        }

        private void OnValidate()
        {

        }
    }
}
