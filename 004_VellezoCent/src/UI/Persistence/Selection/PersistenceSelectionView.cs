/*
 * Shared base for the save and load slot pickers. It tracks the slot chosen in the toggle group as
 * currentlySelected, which is null when none is chosen. On every change it enables or disables
 * delete and lets the subclass do the same for its own button through SelectionButtonActivation.
 * Delete goes through a modal confirm unless that confirm is stopped, then raises DeleteRequested
 * with the selected save and clears the selection. Back only raises DestroyRequested; removal
 * happens when a listener calls Destroy.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Modal.Confirms;
using Vellezo.Cent.Persistence;
using Vellezo.Cent.Persistence.Selection;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.UI.Persistence.Selection
{
    public abstract class PersistenceSelectionView : MonoBehaviour, IFadeoutDestroyable, IPersistenceSelectionView
    {
        [SerializeField]
        private SaveSlotToggleGroup saveSlots;

        [Space]
        [SerializeField]
        private ModalConfirmFactory confirmFactory;
        [SerializeField]
        private ConfirmData deleteConfirmData;

        [Space]
        [SerializeField]
        private Button btnBack;
        [SerializeField]
        private Button btnDelete;

        /// <summary>
        /// Null means no slot is selected; subclasses read it in their own click handlers.
        /// </summary>
        protected SaveInfo currentlySelected;

        public event EventHandler DestroyRequested;
        public event EventHandler<SaveInfo> DeleteRequested;

        public void Populate(IReadOnlyCollection<SaveInfo> saveInfos)
        {
            saveSlots.Populate(saveInfos);
        }

        public void Close()
        {
            DestroyRequested?.Invoke(this, null);
        }

        public void Destroy()
        {
            Destroy(gameObject);
        }

        /// <summary>
        /// Called with true while a slot is selected and false otherwise, including once from Awake
        /// before any selection exists.
        /// </summary>
        protected abstract void SelectionButtonActivation(bool activate);

        protected virtual void Awake()
        {
            btnBack.onClick.AddListener(Close);
            btnDelete.onClick.AddListener(Delete);

            saveSlots.SlotSelected += SaveSlots_SlotSelected;
            saveSlots.SlotUnselected += SaveSlots_SlotUnselected;

            // Runs in Awake so delete and the subclass button start disabled; it calls the
            // abstract hook, so the subclass's serialized button must already be assigned.
            RefreshSelectionStatus();
        }        

        /// <summary>
        /// The group raises this only once no toggle is on, so moving from one slot to another does
        /// not clear the selection.
        /// </summary>
        private void SaveSlots_SlotUnselected(object sender, EventArgs e)
        {
            currentlySelected = null;

            RefreshSelectionStatus();
        }

        private void SaveSlots_SlotSelected(object sender, SaveInfo saveInfo)
        {
            currentlySelected = saveInfo;

            RefreshSelectionStatus();
        }

        private void RefreshSelectionStatus()
        {
            bool isSlotSelected = currentlySelected != null;

            btnDelete.interactable = isSlotSelected;
            SelectionButtonActivation(isSlotSelected);
        }

        private void Delete()
        {
            // Also guards against a click arriving after deselection; when the confirm is stopped,
            // delete goes ahead without asking.
            if (currentlySelected == null) return;
            if (confirmFactory.IsConfirmStopped(deleteConfirmData))
            {
                OnDeleteRequest();
                return;
            }

            // OkAction runs OnDeleteRequest later, so it acts on whatever is selected when OK is
            // pressed, not when the dialog opened.
            var confirmInit = new ConfirmInitializer(deleteConfirmData)
            {
                OkAction = OnDeleteRequest
            };

            confirmFactory.MakeModalConfirm(confirmInit);
        }

        private void OnDeleteRequest()
        {
            // The selected save is passed before the field is cleared; afterwards delete and the
            // subclass button stay disabled until another slot is chosen.
            DeleteRequested?.Invoke(this, currentlySelected);
            currentlySelected = null;

            RefreshSelectionStatus();
        }

        protected virtual void OnValidate()
        {
        }
    }
}
